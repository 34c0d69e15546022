using System;
using System.Linq;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Models;
using TableStatus = TeaRoomMVVM.Models.TableStatus;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using TeaRoomMVVM.Messages;

namespace TeaRoomMVVM.ViewModels
{
    /// <summary>
    /// Holds one TableViewModel per stored table and applies status changes received from the
    /// mediator.
    /// </summary>
    class AllTablesViewModel :  ViewModelBase
    {
        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tableRepository"></param>
        public AllTablesViewModel(TableRepository tableRepository)
        {
            if (tableRepository == null)
                throw new ArgumentException("tableRepository");

            _tableRepository = tableRepository;

            // Tables are loaded once, here; tables added to the store later are not picked up.
            loadAllTables();

            /// registrace objektu u zprostředkovatele
            Mediator.Register(this);
        }

        /// <summary>
        /// Kolekce všech stolů
        /// </summary>
        public ObservableCollection<TableViewModel> AllTables
        {
            get;
            private set;
        }

        /// <summary>
        /// Stůl doporučený ke zobrazení v TeaCashControlBoard
        /// </summary>
        public TableViewModel SelectedTable
        {
            get
            {
                return _selectedTable;
            }
            set
            {
                if (value == _selectedTable)
                    return;

                _selectedTable = value;
                base.OnPropertyChanged("SelectedTable");
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// Načte všechny stoly
        /// </summary>
        private void loadAllTables()
        {
            var tempTables = _tableRepository.GetTables().Select(table => new TableViewModel(table, _tableRepository)).ToList();
            AllTables = new ObservableCollection<TableViewModel>(tempTables);
        }

        #endregion

        #region Mediator methods

        /// <summary>
        /// Aktualizuje stav stolu
        /// </summary>
        /// <param name="status"></param>
        [MediatorMessageSink(MediatorMessages.StatusChangedTableModel, ParameterType = typeof(TableStatus))]
        public void UpdateStatusTableModel(TableStatus status)
        {
            // SelectedTable is set by the tables view; with no table selected there is nothing to
            // update.
            if(SelectedTable != null) { 
                // Assigning Status through TableViewModel also saves it via the repository and
                // refreshes the colour.
                _selectedTable.Status = status;
            }
        }

        #endregion

        private readonly TableRepository _tableRepository;
        private TableViewModel _selectedTable;
    }
}
