/*
 * Builds the main window's view model around the signed-in user. It creates the table, tea and
 * account repositories and builds the tables, catalog, account and history child view models over
 * them. The catalog and account children share one tea repository, and the account and history
 * children share one account repository. Each child is exposed as a one-item collection for
 * binding. Logout runs a new login and, on success, pushes the new user into the catalog and
 * account children and raises change notifications; on failure the current user stays.
 */
using TeaRoomMVVM.Models;
using TeaRoomMVVM.ViewModels;

using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows;

using TeaRoomMVVM.Commands;
using TeaRoomMVVM.Messages;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Views;

namespace TeaRoomMVVM.ViewModels
{
    class MainWindowViewModel : ViewModelBase
    {
        #region Fields
        private TableRepository _tablesRepository;
        private TeaRepository _teaRepository;
        private AccountRepository _accountRepository;

        private AllTablesViewModel _tablesViewModel;
        private CatalogViewModel _catalogViewModel;
        private AccountViewModel _accountViewModel;
        private HistoryViewModel _historyViewModel;

        private UserModel _user;
        private DelegateCommand _logoutCommand;
        #endregion

        #region View-Model stuff
        public MainWindowViewModel(UserModel user)
        {
            this._tablesRepository = new TableRepository();
            this._tablesViewModel = new AllTablesViewModel(_tablesRepository);

            this._teaRepository = new TeaRepository();
            this._catalogViewModel = new CatalogViewModel(_teaRepository, user);

            this._accountRepository = new AccountRepository();
            // The account view model gets the same tea repository instance as the catalog, along
            // with the account repository that history also reads.
            this._accountViewModel = new AccountViewModel(_accountRepository, _teaRepository, user);
            this._historyViewModel = new HistoryViewModel(_accountRepository);

            this._user = user;
        }

        

        /// <summary>
        /// The text is built from the current _user on every read, so it must be re-notified
        /// whenever _user changes, as Logout does.
        /// </summary>
        public string Username
        {
            get { return "Uživatel: " + _user.Firstname + " " + _user.Lastname; }
        }

        public string Role
        {
            get
            {
                return "Role: " + _user.Role;
            }
        }

        public ICommand LogoutCommand
        {
            get
            {
                // The command is created lazily on first read and then reused; the command
                // parameter is passed through to Logout unchanged.
                if (_logoutCommand == null) _logoutCommand = new DelegateCommand(param => this.Logout(param));
                return _logoutCommand;
            }
        }

        /// <summary>
        /// Each read returns a new collection wrapping the same child view model, so the child
        /// keeps its state across reads. The other collection properties below work the same way.
        /// </summary>
        public ObservableCollection<AllTablesViewModel> Tables
        {
            get
            {
                return new ObservableCollection<AllTablesViewModel>(){_tablesViewModel};
            }
        }

        public ObservableCollection<CatalogViewModel> Catalog
        {
            get
            {
                return new ObservableCollection<CatalogViewModel>() { _catalogViewModel };
            }
        }

        public ObservableCollection<AccountViewModel> Account
        {
            get
            {
                return new ObservableCollection<AccountViewModel>() { _accountViewModel };
            }
        }

        public ObservableCollection<HistoryViewModel> History
        {
            get
            {
                return new ObservableCollection<HistoryViewModel>() { _historyViewModel };
            }
        }
        #endregion //View-Model stuff

        /// <summary>
        /// Shows a modal login against the same account repository this view model uses; nothing
        /// here closes the main window.
        /// </summary>
        private void Logout(object obj)
        {
            //novy login vm a window
            LoginViewModel newloginvm = new LoginViewModel(this._accountRepository);
            LoginWindow win2 = new LoginWindow(newloginvm);
            win2.ShowDialog();

            //je novy uzivatel prihlaseny?
            if (newloginvm.WasLoginSucessful == true)
            {
                // Only a successful login replaces _user; a cancelled or failed login leaves the
                // previous user and all children unchanged.
                this._user = newloginvm.User;
                this._catalogViewModel.setUser(this._user);
                this._accountViewModel.setUser(this._user);

                // Username, Role and Catalog are re-notified here; Account is not, although its
                // view model has just received the new user.
                this.OnPropertyChanged("Username");
                this.OnPropertyChanged("Role");
                this.OnPropertyChanged("Catalog");
                return;
            }
            else
                return;
            
        }

    }

}
