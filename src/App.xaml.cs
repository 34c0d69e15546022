/*
 * Runs the login flow before the main window appears. A modal login window is bound to a
 * LoginViewModel over a new AccountRepository. Only a successful login gives the main window a
 * MainWindowViewModel for that user and shows it modally; otherwise the application shuts down.
 */
using System.Windows;
using TeaRoomMVVM.Views;
using TeaRoomMVVM.ViewModels;
using TeaRoomMVVM.DataAccess;

namespace TeaRoomMVVM
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            MainWindow mainView = new MainWindow();

            //Login
            AccountRepository accountDb = new AccountRepository();
            LoginViewModel vm = new LoginViewModel(accountDb);
            LoginWindow win2 = new LoginWindow(vm);
            // ShowDialog blocks until the login window closes, so the success flag is read only
            // after the user has finished.
            win2.ShowDialog();
            if(vm.WasLoginSucessful == true)
            {
                MainWindowViewModel mainVM = new MainWindowViewModel(vm.User);
                mainView.DataContext = mainVM;
                mainView.ShowDialog();

            }
            else
            {
                Current.Shutdown();
            }
        }
    }
}
