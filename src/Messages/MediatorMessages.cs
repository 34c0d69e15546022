namespace TeaRoomMVVM.Messages
{
    /// <summary>
    /// Message keys for the Mediator; sender and receivers must use the same constant.
    /// </summary>
    public static class MediatorMessages
    {
        #region Konstanty pro Mediator
        public const string SelectedTableModel = "SelectedTableModel";
        public const string OrderedTeaModel = "OrderedTeaModel";
        public const string ClosedAccountModel = "ClosedAccountModel";

        //pro zmeny stavu u TablesTreeView, aby se strom mohl update-novat po zmenach stavu v TableContentView a AccountsTreeView
        public const string StatusChangedTableModel = "StatusChangedTableModel";
        #endregion //Konstanty pro Mediator
    }
}
