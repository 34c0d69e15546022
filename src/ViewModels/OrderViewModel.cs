/*
 * Wraps one order on an account, together with the tea it refers to, as a row in the account's
 * order grid. Quantity changes are written back through AccountRepository.UpdateOrder, and
 * deletion goes through AccountRepository.DeleteOrder. The owning AccountViewModel rebuilds its
 * list on the repository's order events, rather than this class removing itself.
 */
using System;
using TeaRoomMVVM.Models;
using TeaRoomMVVM.DataAccess;
using System.Windows.Input;
using TeaRoomMVVM.Commands;

namespace TeaRoomMVVM.ViewModels
{
    class OrderViewModel : ViewModelBase
    {
        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tea"></param>
        /// <param name="order"></param>
        /// <param name="accountRepository"></param>
        public OrderViewModel(TeaModel tea, OrderModel order, AccountRepository accountRepository)
        {
            if (tea == null)
                throw new ArgumentException("tea");
            if (order == null)
                throw new ArgumentException("order");
            if (accountRepository == null)
                throw new ArgumentException("accountRepository");

            _tea = tea;
            _order = order;
            _accountRepository = accountRepository;
        }

        /// <summary>
        /// Název objednávky
        /// </summary>
        public string Name
        {
            get
            {
                return _tea.Name;
            }
            set
            {
                // Name edits change only the tea model and are not sent to any repository.
                if (value == _tea.Name)
                    return;
                _tea.Name = value;
                base.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Aktuální cena jednoho kusu sortimentu
        /// </summary>
        public decimal Cost
        {
            get
            {
                return _order.Cost;
            }
            set
            {
                // Cost is read from the order rather than the tea, and setting it does not call
                // the repository.
                if (value == _order.Cost)
                    return;
                _order.Cost = value;
                base.OnPropertyChanged("Cost");
            }
        }

        /// <summary>
        /// Množství objednávky
        /// </summary>
        public decimal Quantity
        {
            get
            {
                return _order.Quantity;
            }
            set
            {
                // Values below 1 are rejected but still raise Quantity, so a bound control
                // re-reads the stored value. For example, entering 0 on an order of 2 keeps 2 and
                // the view shows 2 again. Any other new value is stored and persisted before the
                // notification.
                if (value == _order.Quantity)
                    return;
                else if (value < 1)
                    base.OnPropertyChanged("Quantity");
                else
                {
                    _order.Quantity = value;
                    _accountRepository.UpdateOrder(_order);
                    base.OnPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// Vybraná v Datagridu - selected row
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (value == _isSelected)
                    return;

                _isSelected = value;
                base.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Odstraní objenávku
        /// </summary>
        public ICommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                    _deleteCommand = new DelegateCommand((param) => DeleteOrder(), param => this.CanDelete);
                return _deleteCommand;
            }
        }

        private void DeleteOrder()
        {
            try
            {
                // A failure is shown as an error. The displayed list is refreshed by
                // AccountViewModel.OnOrderDeleted, not here.
                _accountRepository.DeleteOrder(_order);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Neočekávaná chyba při odebírání objednávky", "Neočekávána chyba",
                    System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Může se objednávka odebrat?
        /// </summary>
        private bool CanDelete
        {
            get
            {
                return IsSelected;
            }
        }

        #endregion
        
        #region Private members

        private TeaModel _tea;
        private OrderModel _order;
        private bool _isSelected;
        private AccountRepository _accountRepository;
        private ICommand _deleteCommand;
        #endregion
    }
}
