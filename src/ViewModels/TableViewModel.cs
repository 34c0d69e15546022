/*
 * Presents one table in the table list: its name, its open or closed status, a color derived from
 * that status, and its selection. Selecting a table sends its model through the Mediator, and
 * AccountViewModel uses it to load that table's account. Status changes are saved through
 * TableRepository.UpdateTableStatus.
 */
using System;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Models;
using TableStatus = TeaRoomMVVM.Models.TableStatus;
using System.Windows.Forms;
using TeaRoomMVVM.Messages;

namespace TeaRoomMVVM.ViewModels
{
    class TableViewModel : ViewModelBase
    {
        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="table"></param>
        /// <param name="tablesRepository"></param>
        public TableViewModel(TableModel table, TableRepository tablesRepository)
        {
            if (table == null)
                throw new ArgumentException("table");
            if (tablesRepository == null)
                throw new ArgumentException("tablesRepository");

            _table = table;
            _tableRepository = tablesRepository;
        }

        /// <summary>
        /// Název stolu
        /// </summary>
        public string Name
        {
            get
            {
                return _table.Name;
            }
            set
            {
                if (value == _table.Name)
                    return;

                _table.Name = value;
                base.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Stav stolu uzavřen/otevřen
        /// </summary>
        public TableStatus Status
        {
            get
            {
                return _table.Status;
            }
            set
            {
                if (value == _table.Status)
                    return;

                _table.Status = value;
                // Status is persisted before the notification. Color is raised as well because it
                // is computed from the status.
                _tableRepository.UpdateTableStatus(_table);
                base.OnPropertyChanged("Status");
                base.OnPropertyChanged("Color");
            }
        }

        /// <summary>
        /// Vybraný stůl v repektvní selctedListBoxu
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
                // Only selection broadcasts; deselecting sends nothing, so the account view keeps
                // the last table selected.
                if(value)
                    OnTableIsSelected();
            }
        }

        /// <summary>
        /// Barva stolu v listBoxu
        /// </summary>
        public string Color
        {
            get
            {
                // The open status maps to colorTableOpen; closed, or any other status, falls
                // through to colorTableClosed.
                if(_table.Status == TableStatus.open)
                   return colorTableOpen;
                return colorTableClosed;
            }
        }

        /// <summary>
        /// Metoda pro vyzvu k aktualizaci stolu (Pro událost výběru stolu)
        /// </summary>
         public void OnTableIsSelected()
        {
            // AccountViewModel.SetSelectedTableModel receives this SelectedTableModel message and
            // reloads the account for this table.
            Mediator.NotifyColleagues<TableModel>(MediatorMessages.SelectedTableModel, _table);
        }

        #endregion
         
         #region Private members

        private readonly TableModel _table;
        private readonly TableRepository _tableRepository;
        private bool _isSelected;
        private const string colorTableOpen = "lime";
        private const string colorTableClosed = "red";

        #endregion
    }
}
