using System.Windows;
using System.Windows.Controls;

namespace TeaRoomMVVM.Views
{
    /// <summary>
    /// Interaction logic for TablesView.xaml
    /// </summary>
    public partial class TablesView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML.
        /// </summary>
        public TablesView()
        {
            InitializeComponent();
        }
    }
}
