using System.Windows;
using System.Windows.Controls;

namespace TeaRoomMVVM.Views
{
    /// <summary>
    /// Interaction logic for CatalogView.xaml
    /// </summary>
    public partial class CatalogView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML.
        /// </summary>
        public CatalogView()
        {
            InitializeComponent();
        }
    }
}
