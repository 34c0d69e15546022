/*
 * Hosts the login dialog. It binds the window to the given LoginViewModel and closes the window
 * when the view model raises RequestClose. Keyboard focus starts in the login text box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeaRoomMVVM.ViewModels;

namespace TeaRoomMVVM.Views
{
    /// <summary>
    /// Interaction logic for LoginWindow.xaml
    /// </summary>
    public partial class LoginWindow : Window
    {
        public LoginWindow(LoginViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            vm.RequestClose += (s, e) => Close();
            FocusManager.SetFocusedElement(this, loginTextBox);
        }
    }
}
