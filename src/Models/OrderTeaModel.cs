using System.Security.Cryptography;

namespace TeaRoomMVVM.Models
{
    public class OrderTeaModel : OrderModel
    {
        #region Properties

        public string Name { get; set; }
        #endregion
        /// <summary>
        /// This takes an extra name argument, so it overloads the base CreateOrder rather than
        /// hiding it. Calling OrderTeaModel.CreateOrder with four arguments still returns a plain
        /// OrderModel.
        /// </summary>
        public static OrderTeaModel CreateOrder(decimal idAccount, decimal idSortiment, decimal cost, decimal quantity, string name)
        {
            return new OrderTeaModel
            {
                IdAccount = idAccount,
                IdSortiment = idSortiment,
                Cost = cost,
                Quantity = quantity,
                Name = name
            };
        }

        #region Constructors / Initializers / Destructors

        protected OrderTeaModel()
        {

        }

        #endregion
    }
}
