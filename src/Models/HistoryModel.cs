/*
 * Holds one history row: a date, an item name, its cost and quantity, and a username. Because the
 * constructor is protected, outside code builds a row with CreateNewHistory, which leaves all
 * defaults, or with CreateHistory, which fills every property. All properties stay settable
 * afterwards.
 */
using System;
using System.Security.Cryptography;

namespace TeaRoomMVVM.Models
{
    public class HistoryModel
    {
        #region Properties

        public DateTime Date { get; set; }
        public string Name { get; set; }
        public decimal Cost { get; set; }
        public decimal Quantity { get; set; }
        public string Username { get; set; }
        #endregion

        public static HistoryModel CreateNewHistory()
        {
            return new HistoryModel();
        }

        public static HistoryModel CreateHistory(DateTime date, string name, decimal cost, decimal quantity, string username )
        {
            return new HistoryModel
            {
                Date = date,
                Name = name,
                Cost = cost,
                Quantity = quantity,
                Username = username
            };
        }

        #region Constructors / Initializers / Destructors

        protected HistoryModel()
        {

        }

        #endregion
    }
}
