/*
 * Holds one account record: its id, the table and user it belongs to, and when it was opened and
 * closed. The constructor is protected, so outside code gets instances from CreateNewAccount,
 * which leaves every property at its default, or from CreateAccount, which sets them all.
 */
using System;
using System.Security.Cryptography;

namespace TeaRoomMVVM.Models
{
    public class AccountModel
    {
        #region Properties

        public decimal Id { get; set; }
        public decimal IdTable { get; set; }
        public decimal IdUser { get; set; }
        public DateTime DateOpen { get; set; }
        /// <summary>
        /// DateTime cannot be null, so an account still open carries DateTime.MinValue here unless
        /// a caller sets something else.
        /// </summary>
        public DateTime DateClosed { get; set; }
        #endregion

        public static AccountModel CreateNewAccount()
        {
            return new AccountModel();
        }

        public static AccountModel CreateAccount(decimal id, decimal idTable, decimal idUser, DateTime dateOpen, DateTime dateClosed)
        {
            return new AccountModel
            {
                Id = id,
                IdTable = idTable,
                IdUser = idUser,
                DateOpen = dateOpen,
                DateClosed = dateClosed
            };
        }

        #region Constructors / Initializers / Destructors

        protected AccountModel()
        {

        }

        #endregion
    }
}
