/*
 * Holds the list of order history records, loaded from AccountRepository.GetHistory at
 * construction. It is extended whenever a closed account arrives through the Mediator's
 * ClosedAccountModel message, and is kept sorted newest first.
 */
using System;
using System.Linq;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Models;
using System.Collections.ObjectModel;
using TeaRoomMVVM.Messages;

namespace TeaRoomMVVM.ViewModels
{
    class HistoryViewModel : ViewModelBase
    {
        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="accountRepository"></param>
        public HistoryViewModel(AccountRepository accountRepository)
        {
            if (accountRepository == null)
                throw new ArgumentException("accountRepository");

            _accountRepository = accountRepository;

            loadHistory();

            /// registrace objektu u zprostředkovatele
            Mediator.Register(this);
        }

        /// <summary>
        /// Kolekce historie objednávek
        /// </summary>
        public ObservableCollection<HistoryModel> History
        {
            get;
            private set;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Načte historii objednávek
        /// </summary>
        private void loadHistory()
        {
            History = new ObservableCollection<HistoryModel>(_accountRepository.GetHistory());
        }

        #endregion

        #region Mediator methods
        
        /// <summary>
        /// Přidá uzavřený účet do zobrazení historie objednávek
        /// </summary>
        /// <param name="closedAccount"></param>
        [MediatorMessageSink(MediatorMessages.ClosedAccountModel, ParameterType = typeof(AccountModel))]
        public void AddToHistoryView(AccountModel closedAccount)
        {
            // Each history entry for the closed account is appended, and the list is re-sorted by
            // Date descending into a new collection. History is then raised so the view rebinds,
            // and any later entries in the loop are added to that new collection.
            foreach(var account in _accountRepository.GetHistory(closedAccount))
            {
                History.Add(account);
                History = new ObservableCollection<HistoryModel>( History.OrderByDescending(h => h.Date));
                OnPropertyChanged("History");
            }
        }

        #endregion

        private AccountRepository _accountRepository;
    }
}
