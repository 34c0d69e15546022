using System.Windows;

namespace TeaRoomMVVM.Views
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Code-behind only loads the XAML.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
