/*
 * Shows and manages the account of whichever table is currently selected: its open or closed
 * state, its orders, and the commands that open and close it. A table arrives through the Mediator
 * in SetSelectedTableModel, and GetOpenAccount then loads that table's account and wraps each
 * order in an OrderViewModel. Repository events for closed accounts, added orders and deleted
 * orders all end in that same reload, so the view follows whatever the repository reports. Changes
 * are passed on through the Mediator: table status goes to the table list, and closed accounts go
 * to the history view. Ordered tea comes in through the Mediator to OnAddOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Input;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Models;
using TableStatus = TeaRoomMVVM.Models.TableStatus;
using System.Collections.ObjectModel;
using TeaRoomMVVM.Commands;
using TeaRoomMVVM.Messages;
using System.Windows;

namespace TeaRoomMVVM.ViewModels
{
    class AccountViewModel : ViewModelBase
    {
        #region Public members

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="accountRepository"></param>
        /// <param name="teaRepository"></param>
        /// <param name="user"></param>
        public AccountViewModel(AccountRepository accountRepository, TeaRepository teaRepository, UserModel user)
        {
            // Every dependency is checked before any field is set or any event is subscribed, so a
            // null argument leaves no handlers attached and nothing registered with the Mediator.
            if (accountRepository == null)
                throw new ArgumentException("accountRepository");
            if (teaRepository == null)
                throw new ArgumentException("teaRepository");
            if (user == null)
                throw new ArgumentException("user");
            _accountRepository = accountRepository;
            _teaRepository = teaRepository;
            _currentUser = user;

            // These three repository events drive the reloads after account changes: closing an
            // account, adding an order and deleting an order each end in GetOpenAccount rereading
            // the selected table's account.
            _accountRepository.AccountClosed += new EventHandler<AccountChangedEventArgs>(OnAccountClosed);
            _accountRepository.OrderAdded += new EventHandler<OrderTeaChangedEventArgs>(OnOrderAdded);
            _accountRepository.OrderDeleted += new EventHandler<OrderChangedEventArgs>(OnOrderDeleted);

            // Registration with the Mediator is what makes the MediatorMessageSink methods below
            // reachable for table selection and ordered tea messages.
            Mediator.Register(this);
        }

        /// <summary>
        /// Objednávky
        /// </summary>
        public ObservableCollection<OrderViewModel> Orders
        {
            get;
            private set;
        }

        /// <summary>
        /// Objenávka vybraná v DataGridu
        /// </summary>
        public OrderViewModel SelectedOrder
        {
            get
            {
                return _selectedOrder;
            }
            private set
            {
                if (value == _selectedOrder)
                    return;

                _selectedOrder = value;
                base.OnPropertyChanged("SelectedOrder");
            }
        }

        /// <summary>
        /// Je otevřený účet na aktuálně vybraném stole?
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return _isOpen;
            }
            set
            {
                if (_isOpen == value)
                    return;
                _isOpen = value;
                // IsClosed is computed from the same field, so both names are raised on every
                // change.
                OnPropertyChanged("IsOpen");
                OnPropertyChanged("IsClosed");
            }
        }

        public bool IsClosed
        {
             get
            {
                return !_isOpen;
            }
        }

        /// <summary>
        /// Otevřít nový účet
        /// </summary>
        public ICommand OpenAccountCommand
        {
            get
            {
                if (_openAccountCommand == null)
                    _openAccountCommand = new DelegateCommand((param) => OpenAccount(), param => this.CanOpenAccount);
                return _openAccountCommand;
            }
        }

        /// <summary>
        /// Uzavřít účet
        /// </summary>
        public ICommand CloseAccountCommand
        {
            get
            {
                if (_closeAccountCommand == null)
                    _closeAccountCommand = new DelegateCommand((param) => CloseAccount(), param => this.CanCloseAccount);
                return _closeAccountCommand;
            }
        }

        /// <summary>
        /// Nastaví přihlášeného uživatele
        /// </summary>
        /// <param name="user"></param>
        public void setUser(UserModel user)
        {
            _currentUser = user;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Načte aktuální účet na vybraném stole
        /// </summary>
        private void GetOpenAccount()
        {
            // Orders is cleared first so a table without an open account shows no orders. The
            // auto-property raises nothing by itself, hence the explicit notification at the end.
            // _currentTable must already be set, because its Id is read next.
            Orders = null;

            // A null result means the table has no open account, and _currentAccount then stays
            // null, which is what OnAddOrder checks.
            _currentAccount = _accountRepository.GetTableAccount(_currentTable.Id);
            if (_currentAccount != null)
            {
                IsOpen = true;

                IEnumerable<OrderModel> orders = _accountRepository.GetOrders(_currentAccount.Id);
                // Each order is paired with its tea, looked up by the order's IdSortiment, so a
                // row can show the tea name alongside the order's own cost and quantity.
                var tempOrders = orders.Select(order => new OrderViewModel(_teaRepository.GetTea(order.IdSortiment), order, _accountRepository)).ToList();

                Orders = new ObservableCollection<OrderViewModel>(tempOrders);    
            }
            else
            {
                IsOpen = false;
            }
            OnPropertyChanged("Orders");
        }

        /// <summary>
        /// Otevře nový účet
        /// </summary>
        private void OpenAccount()
        {
            try
            {
                // A null return leaves IsOpen and the table status unchanged. An exception is
                // caught and only reported in a message box.
                _currentAccount = _accountRepository.CreateNewAccount(_currentTable.Id, _currentUser.Id);
                
                if(_currentAccount != null) 
                {
                    IsOpen = true;

                    // The status goes out through the Mediator, and
                    // AllTablesViewModel.UpdateStatusTableModel applies it to whichever table is
                    // selected there.
                    OnTableStatusChanged(TableStatus.open);
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Neočekávaná chyba při otevírání účtu.", "Neočekávaná chyba",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Zavře účet
        /// </summary>
        private void CloseAccount()
        {
            try
            {
                // No local state changes here. IsOpen, Orders and the table status are updated
                // only by OnAccountClosed when the repository raises AccountClosed.
                _accountRepository.CloseAccount(_currentAccount);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Neočekávaná chyba při zavírání účtu.", "Neočekávaná chyba",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Je možné otevřít účet?
        /// </summary>
        public bool CanOpenAccount
        {
            get
            {
                // Both guards read IsOpen and are complements, so at most one of the two account
                // commands can execute at a time.
                return !IsOpen;
            }
        }

        /// <summary>
        /// Je možné zavřít účet?
        /// </summary>
        public bool CanCloseAccount
        {
            get
            {
                return IsOpen;
            }
        }

        /// <summary>
        /// Event nastane když je účet uzavřen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAccountClosed(object sender, AccountChangedEventArgs e)
        {
            // GetOpenAccount sets IsOpen again from what the repository returns for the table.
            // After that reload, the closed status is broadcast and the closed account is handed
            // on as ClosedAccountModel, which HistoryViewModel.AddToHistoryView receives.
            IsOpen = false; 
            GetOpenAccount();
            OnTableStatusChanged(TableStatus.closed);
            OnAccountToHistory(e.ChangedAccount);
        }

        /// <summary>
        /// Event nastane když je na účet přidána objednávka
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOrderAdded(object sender, OrderTeaChangedEventArgs e)
        {
            GetOpenAccount();

            // The confirmation is shown after the orders list has been reloaded. It lists the
            // table name, plus the added order's name and cost from the event arguments.
            System.Windows.Forms.MessageBox.Show("Stůl: " + _currentTable.Name + Environment.NewLine +
                                            "Sortiment: " +  e.ChangedOrder.Name + Environment.NewLine +
                                            "Aktuální cena: " + e.ChangedOrder.Cost + Environment.NewLine, "Úspěšná objednávka",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Information);

        }

        /// <summary>
        /// Event nastane když je z účtu odebrána objednávka
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOrderDeleted(object sender, OrderChangedEventArgs e)
        {
            GetOpenAccount();
        }

        #endregion

        #region Mediator methods

        /// <summary>
        /// Nastaví stůl načtený ze Zprostředkovatele
        /// </summary>
        /// <param name="selectedTable"></param>
        [MediatorMessageSink(MediatorMessages.SelectedTableModel, ParameterType = typeof(TableModel))]
        public void SetSelectedTableModel(TableModel selectedTable)
        {
            _currentTable = selectedTable;
            GetOpenAccount();
        }

        /// <summary>
        /// Otevře se pokud je objednán nějký sortiment nebo se pokusí o přidání sortimentu k účtu
        /// </summary>
        /// <param name="orderedTea"></param>
        [MediatorMessageSink(MediatorMessages.OrderedTeaModel, ParameterType = typeof(TeaModel))]
        public void OnAddOrder(TeaModel orderedTea)
        {
            // message is filled by the two checks, one for no selected table and one for a table
            // without an open account, and is shown at the end. The repository path returns early
            // before reaching that display.
            string message = "";
            
            if (_currentTable == null)
                message = "Není vybrán stůl";
            else if (_currentAccount == null)
                message = "Účet na vybraném stole není otevřený";
            else 
            {
                try
                {
                    // Success returns without any message here. Any exception is reported with a
                    // hint to change the quantity in the orders window instead of ordering the
                    // same item again.
                    _accountRepository.AddOrder(orderedTea, _currentAccount, _currentUser);
                    return;
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Chcete-li přidat více objednávek stejného typu, upravte množství v okně objednávek.",
                    "Objednání se nezdařilo",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            System.Windows.Forms.MessageBox.Show(message,
                    "Objednání se nezdařilo",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Event odešle Zprostředkovateli vyzvu k přidání účtu do historie
        /// </summary>
        /// <param name="account"></param>
        public void OnAccountToHistory(AccountModel account)
        {
            Mediator.NotifyColleagues<AccountModel>(MediatorMessages.ClosedAccountModel, account);
        }

        /// <summary>
        /// Event odešle Zprostředkovateli vyzvu k aktualizaci zobrazení stavu stolu
        /// </summary>
        /// <param name="status"></param>
        public void OnTableStatusChanged(TableStatus status)
        {
            Mediator.NotifyColleagues<TableStatus>(MediatorMessages.StatusChangedTableModel, status);
        }

        #endregion

        /// <summary>
        /// Null whenever the selected table has no open account; it is set by GetOpenAccount and
        /// OpenAccount.
        /// </summary>
        private AccountModel _currentAccount;
        private TableModel _currentTable;
        private AccountRepository _accountRepository;
        private TeaRepository _teaRepository;
        private OrderViewModel _selectedOrder;
        private UserModel _currentUser;
        private bool _isOpen;
        private ICommand _openAccountCommand;
        private ICommand _closeAccountCommand;
    }
}
