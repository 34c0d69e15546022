/*
 * Holds a table with an id, a name and a status. The status arrives as text, and
 * stringToTableStatus turns it into a TableStatus. Id has a private setter, so only CreateTable
 * can give it a value. CreateNewTable leaves Id at zero and Status at the enum's default value.
 */
using System;
using System.Security.Cryptography;

namespace TeaRoomMVVM.Models
{
    public class TableModel
    {
        #region Properties

        public decimal Id { get; private set; }
        public string Name { get; set; }
        public TableStatus Status { get; set; }

        #endregion

        public static TableModel CreateNewTable() { return new TableModel(); }

        /// <summary>
        /// For example, status "closed" becomes TableStatus.closed, and any text the enum does not
        /// name also gives closed.
        /// </summary>
        public static TableModel CreateTable(decimal id, string name, string status)
        {
            return new TableModel
            {
                Id = id,
                Name = name,
                Status = stringToTableStatus(status)
            };
        }

        #region Constructors / Initializers / Destructors

        protected TableModel()
        {

        }


        private static TableStatus stringToTableStatus(string status)
        {
            TableStatus tableStatus = TableStatus.closed;
            // Parsing is case-sensitive. Text that does not parse, including null, yields closed.
            if (Enum.TryParse<TableStatus>(status, out tableStatus))
            {
                Enum.Parse(typeof(TableStatus), status);
            }
            else
            {
                tableStatus = TableStatus.closed;
            }

            return tableStatus;
        }

        #endregion
    }
}
