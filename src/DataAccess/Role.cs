/*
 * Maps TEAROOM.ROLE, whose only column is the role string itself, used as the primary key. The
 * Users set collects the users whose Role matches it. Its callbacks assign each added user's
 * RoleRole link to this role and clear it when the user is removed.
 */
namespace TeaRoomMVVM.DataAccess
{
    using System;
    using DbLinq.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Data;
    using System.ComponentModel;
    
    [TableAttribute(Name="TEAROOM.ROLE")]
    public class Role : INotifyPropertyChanged
    {
		
		private event PropertyChangedEventHandler _PropertyChanged;
		
		/// <summary>
		/// Holds the ROLE column, which is also the primary key.
		/// </summary>
		private string _role1;
		
		private EntitySet<Users> _users;

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler handler = this._PropertyChanged;
			PropertyChangedEventHandler handler2;
			do
			{
				handler2 = handler;
				PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
				handler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, handler3, handler2);
			}
			while ((handler != handler2));
		}
		remove
		{
				PropertyChangedEventHandler handler = this._PropertyChanged;
			PropertyChangedEventHandler handler2;
			do
			{
				handler2 = handler;
				PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
				handler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, handler3, handler2);
			}
			while ((handler != handler2));
		}
	}
	
	protected virtual void OnPropertyChanged(string propertyName)
	{
			if ((this._PropertyChanged != null))
			{
				this._PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_role1", Name="ROLE", DbType="VARCHAR2", IsPrimaryKey=true, CanBeNull=false)]
		public string Role1
		{
			get
			{
				return this._role1;
			}
			set
			{
				// String != compares text, so reassigning the same role name raises no
				// notification.
				if ((value != this._role1))
				{
					this._role1 = value;
					this.OnPropertyChanged("Role1");
				}
			}
		}
		
		/// <summary>
		/// Users matched by their Role value against this role's key.
		/// </summary>
		[DebuggerNonUserCode()]
		[Association(Storage="_users", OtherKey="Role", Name="ROLE_USERS")]
		public EntitySet<Users> Users
		{
			get
			{
				return this._users;
			}
			set
			{
				this._users = value;
			}
		}
		
		/// <summary>
		/// Runs on Users.Add; it sets the user's RoleRole, which keeps the user's side of the link
		/// in step.
		/// </summary>
		private void Users_Attach(Users entity)
		{
			entity.RoleRole = this;
		}
		
		private void Users_Detach(Users entity)
		{
			entity.RoleRole = null;
		}
		
		public Role()
		{
			// The set is created here with its callbacks so that the links are kept in step from
			// the start.
			this._users = new EntitySet<Users>(new Action<Users>(this.Users_Attach), new Action<Users>(this.Users_Detach));
		}
    }
}
