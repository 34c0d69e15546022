using System.Windows;
using System.Windows.Controls;

namespace TeaRoomMVVM.Views
{
    /// <summary>
    /// Interaction logic for HistoryView.xaml
    /// </summary>
    public partial class HistoryView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML.
        /// </summary>
        public HistoryView()
        {
            InitializeComponent();
        }
    }
}
