/*
 * Holds a staff user with first and last name, login username and role. Outside code creates one
 * through CreateNewUser or CreateUser, because the constructor is protected.
 */
using System.Security.Cryptography;

namespace TeaRoomMVVM.Models
{
    public class UserModel
    {
        #region Properties

        /// <summary>
        /// Only CreateUser sets Id.
        /// </summary>
        public decimal Id { get; private set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Username { get; set; }
        public string Role { get; set; }

        #endregion

        public static UserModel CreateNewUser() { return new UserModel(); }

        public static UserModel CreateUser(decimal id, string firstname, string lastname, string username, string role)
        {
            return new UserModel
            {
                Id = id,
                Firstname = firstname,
                Lastname = lastname,
                Username = username,
                Role = role
            };
        }


        #region Constructors / Initializers / Destructors

        protected UserModel()
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// Privilege is granted only when Role is exactly "spravce". The comparison is ordinal and
        /// case-sensitive, so "Spravce" or a null Role gives false. A null user throws
        /// NullReferenceException.
        /// </summary>
        public static bool hasUserPrivilege(UserModel user)
        {
            return (user.Role == "spravce");
            
        }

        #endregion
    }
}
