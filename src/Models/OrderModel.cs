/*
 * Holds one order line that links an account to a sortiment item, with its cost and quantity.
 * Outside code builds it through CreateNewOrder or CreateOrder. The constructor is protected so
 * that OrderTeaModel can extend the class.
 */
using System.Security.Cryptography;

namespace TeaRoomMVVM.Models
{
    public class OrderModel
    {
        #region Properties

        public decimal IdAccount { get; set; }
        public decimal IdSortiment { get; set; }
        public decimal Cost { get; set; }
        public decimal Quantity { get; set; }
        #endregion

        public static OrderModel CreateNewOrder()
        {
            return new OrderModel();
        }

        public static OrderModel CreateOrder(decimal idAccount, decimal idSortiment, decimal cost, decimal quantity)
        {
            return new OrderModel
            {
                IdAccount = idAccount,
                IdSortiment = idSortiment,
                Cost = cost,
                Quantity = quantity
            };
        }

        #region Constructors / Initializers / Destructors

        protected OrderModel()
        {
            
        }

        #endregion
    }
}
