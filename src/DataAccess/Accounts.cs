/*
 * Maps one row of TEAROOM.ACCOUNTS to an object for DbLinq and keeps it linked in memory to its
 * table, its user and its orders. Each column property stores into a private field and raises
 * PropertyChanged only when the new value differs from the old one. The Tables and Users setters
 * first unhook this account from the old parent's Accounts set. They then add it to the new
 * parent's set and copy that parent's key into TableID or UserID. The constructor builds the
 * Orders set with callbacks that point each added order back at this account and clear that link
 * when the order is removed.
 */
namespace TeaRoomMVVM.DataAccess
{
    using System;
    using DbLinq.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Data;
    using System.ComponentModel;
    
    [TableAttribute(Name="TEAROOM.ACCOUNTS")]
    public class Accounts : INotifyPropertyChanged
    {
		
		/// <summary>
		/// Backing delegate for PropertyChanged; the public event's add and remove accessors are
		/// the only code that replaces it.
		/// </summary>
		private event PropertyChangedEventHandler _PropertyChanged;
		
		private decimal _accountID;
		
		private Nullable<System.DateTime> _dateClose;
		
		private System.DateTime _dateOpen;
		
		private Nullable<decimal> _tableID;
		
		private decimal _userID;
		
		private EntitySet<Orders> _orders;
		
		private EntityRef<Tables> _tables;
		
		private EntityRef<Users> _users;

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Lock-free update: Combine builds a new delegate from the snapshot, and
				// CompareExchange stores it only if no other thread changed the field in between;
				// otherwise the loop retries from the fresh value.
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
			// Raises the event only when at least one handler is attached; with none, the call
			// does nothing.
			if ((this._PropertyChanged != null))
			{
				this._PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The key is marked as generated by the database from the given sequence expression, so a
		/// new account holds the decimal default 0 until it is saved or set.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_accountID", Name="ACCOUNT_ID", DbType="NUMBER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, Expression="SEQ_ACCOUNTS_PK.nextval")]
		public decimal AccountID
		{
			get
			{
				return this._accountID;
			}
			set
			{
				if ((value != this._accountID))
				{
					this._accountID = value;
					this.OnPropertyChanged("AccountID");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike DateOpen; the != comparison treats null and a date as different, so
		/// clearing a set date still raises DateClose.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_dateClose", Name="DATE_CLOSE", DbType="TIMESTAMP")]
		public Nullable<System.DateTime> DateClose
		{
			get
			{
				return this._dateClose;
			}
			set
			{
				if ((value != this._dateClose))
				{
					this._dateClose = value;
					this.OnPropertyChanged("DateClose");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_dateOpen", Name="DATE_OPEN", DbType="TIMESTAMP", CanBeNull=false)]
		public System.DateTime DateOpen
		{
			get
			{
				return this._dateOpen;
			}
			set
			{
				if ((value != this._dateOpen))
				{
					this._dateOpen = value;
					this.OnPropertyChanged("DateOpen");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_tableID", Name="TABLE_ID", DbType="NUMBER")]
		public Nullable<decimal> TableID
		{
			get
			{
				return this._tableID;
			}
			set
			{
				if ((value != this._tableID))
				{
					this._tableID = value;
					this.OnPropertyChanged("TableID");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_userID", Name="USER_ID", DbType="NUMBER", CanBeNull=false)]
		public decimal UserID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((value != this._userID))
				{
					this._userID = value;
					this.OnPropertyChanged("UserID");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Association(Storage="_orders", OtherKey="AccountID", Name="ACCOUNTS_ORDERS")]
		public EntitySet<Orders> Orders
		{
			get
			{
				return this._orders;
			}
			set
			{
				this._orders = value;
			}
		}
		
		[DebuggerNonUserCode()]
		[Association(Storage="_tables", ThisKey="TableID", Name="TABLES_ACCOUNTS", IsForeignKey=true)]
		public Tables Tables
		{
			get
			{
				return this._tables.Entity;
			}
			set
			{
				// The old parent is unlinked first, and its entity is nulled before Remove. A
				// callback that sets this property back to null therefore finds it already null
				// and returns without recursing.
				if ((value != this._tables.Entity))
				{
					if ((this._tables.Entity != null))
					{
						Tables previousTables = this._tables.Entity;
						this._tables.Entity = null;
						previousTables.Accounts.Remove(this);
					}
					this._tables.Entity = value;
					if ((value != null))
					{
						value.Accounts.Add(this);
						// Writes the field directly, so no TableID change notification is raised;
						// unlinking resets it to null.
						_tableID = value.TableID;
					}
					else
					{
						_tableID = default(Nullable<decimal>);
					}
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Association(Storage="_users", ThisKey="UserID", Name="USERS_ACCOUNTS", IsForeignKey=true)]
		public Users Users
		{
			get
			{
				return this._users.Entity;
			}
			set
			{
				if ((value != this._users.Entity))
				{
					if ((this._users.Entity != null))
					{
						Users previousUsers = this._users.Entity;
						this._users.Entity = null;
						previousUsers.Accounts.Remove(this);
					}
					this._users.Entity = value;
					if ((value != null))
					{
						value.Accounts.Add(this);
						_userID = value.UserID;
					}
					else
					{
						// Unlinking the user resets UserID to 0, not null, because this column is
						// a non-nullable decimal.
						_userID = default(decimal);
					}
				}
			}
		}
		
		/// <summary>
		/// Runs when an order is added to Orders. It goes through Orders.Accounts, which records
		/// this account and copies its AccountID into the order; if the order already points here,
		/// that setter does nothing.
		/// </summary>
		private void Orders_Attach(Orders entity)
		{
			entity.Accounts = this;
		}
		
		/// <summary>
		/// Runs when an order is removed; Orders.Accounts set to null resets that order's AccountID
		/// to 0.
		/// </summary>
		private void Orders_Detach(Orders entity)
		{
			entity.Accounts = null;
		}
		
		public Accounts()
		{
			// Wiring the callbacks here means every order added through this set is pointed back
			// at this account.
			this._orders = new EntitySet<Orders>(new Action<Orders>(this.Orders_Attach), new Action<Orders>(this.Orders_Detach));
			this._tables = default(EntityRef<Tables>);
			this._users = default(EntityRef<Users>);
		}
    }
}
