/*
 * Collects a username and password, checks them with AccountRepository.TryLogin and exposes the
 * resulting user. A non-null user counts as success and raises RequestClose, so the owner of the
 * login window can close it and read User. A failed check or a repository exception is shown in a
 * message box and leaves the window open.
 */
using System;
using System.Windows.Input;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Models;
using System.Windows.Controls;
using TeaRoomMVVM.Commands;

namespace TeaRoomMVVM.ViewModels
{
    public class LoginViewModel : ViewModelBase
    {
        #region Constructor

        public LoginViewModel(AccountRepository accountRepository) 
        {
            if (accountRepository == null)
                throw new ArgumentException("accountRepository");
            _accountRepository = accountRepository;
        }

        #endregion

        #region Public members

        public event EventHandler RequestClose;

        /// <summary>
        /// Vrací aktuálně přihlášeného uživatele
        /// </summary>
        public UserModel User
        {
            get
            {
                return _user;
            }
        }

        /// <summary>
        /// Bylo přihlášení úspěšné
        /// </summary>
        public bool WasLoginSucessful
        {
            get
            {
                return !(_user == null);
            }
        }

        /// <summary>
        /// Login uživatele
        /// </summary>
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                if (value == _username)
                    return;
                _username = value;
                base.OnPropertyChanged("Username");
            }
        }

        /// <summary>
        /// Přihlášení uživatele
        /// </summary>
        public ICommand LoginCommand
        {
            get
            {
                // The password is read from the PasswordBox passed as the command parameter, not
                // from a bound property. CanSave enables the command only when both the username
                // and that box's password are non-empty.
                if(_loginCommand == null)
                    _loginCommand = new DelegateCommand( (param) => login(Username, (PasswordBox)param), param => this.CanSave((PasswordBox)param));
                return _loginCommand;
            }
        }

        /// <summary>
        /// Je možné pokusit se o přihlášení?
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        private bool CanSave(PasswordBox box)
        {
            return (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(box.Password));
        }

        #endregion

        #region Private members

        private void login(string username, PasswordBox password)
        {
            try
            {
                // A null result from TryLogin is treated as wrong credentials. An exception skips
                // this assignment and is reported as a database error.
                _user = _accountRepository.TryLogin(username, password.Password);
                if (WasLoginSucessful)
                    this.RequestClose(this, EventArgs.Empty);
                else
                    System.Windows.Forms.MessageBox.Show("Přihlášení se nezdařilo, zkontroluje přihlašovací údaje.", "Neúspěšné přihlášení",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                    System.Windows.Forms.MessageBox.Show("Chyba při komunikaci s databází.", "Neúspěšné přihlášení",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private UserModel _user;
        private AccountRepository _accountRepository;
        private string _username;
        private ICommand _loginCommand;

        #endregion

        #region Protected members

        /// <summary>
        /// RequestClose is raised only when a handler is attached.
        /// </summary>
        protected void OnRequestClose()
        {
            if(RequestClose != null)
                this.RequestClose(this, EventArgs.Empty);
        }

        #endregion
    }
}
