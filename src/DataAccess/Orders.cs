/*
 * Maps TEAROOM.ORDERS rows that tie a menu item to an account, with a Cost and a Count column. The
 * two links, Accounts and Sortiment, each move the order between its parents' Orders sets and copy
 * the parent's key into the matching half of the composite primary key. Column setters raise
 * PropertyChanged only on a real change. The constructor leaves both links empty, so an order
 * belongs to nothing until one of them is set or the order is added to a parent's set.
 */
namespace TeaRoomMVVM.DataAccess
{
    using System;
    using DbLinq.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Data;
    using System.ComponentModel;
    
    /// <summary>
    /// One row per menu item per account. The primary key is the pair AccountID and SortimentID, so
    /// the same item cannot appear twice on one account.
    /// </summary>
    [TableAttribute(Name="TEAROOM.ORDERS")]
    public class Orders : INotifyPropertyChanged
    {
		
		private event PropertyChangedEventHandler _PropertyChanged;
		
		private decimal _accountID;
		
		/// <summary>
		/// Cost and Count are separate columns; nothing in this class derives one from the other.
		/// </summary>
		private decimal _cost;
		
		private decimal _count;
		
		private decimal _sortimentID;
		
		private EntityRef<Accounts> _accounts;
		
		private EntityRef<Sortiment> _sortiment;

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Same retry loop as the other entities: CompareExchange stores the combined
				// delegate only if the field still holds the snapshot.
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
		
		/// <summary>
		/// Half of the composite key, together with SortimentID.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_accountID", Name="ACCOUNT_ID", DbType="NUMBER", IsPrimaryKey=true, CanBeNull=false)]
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
		
		[DebuggerNonUserCode()]
		[Column(Storage="_cost", Name="COST", DbType="NUMBER", CanBeNull=false)]
		public decimal Cost
		{
			get
			{
				return this._cost;
			}
			set
			{
				if ((value != this._cost))
				{
					this._cost = value;
					this.OnPropertyChanged("Cost");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_count", Name="COUNT", DbType="NUMBER", CanBeNull=false)]
		public decimal Count
		{
			get
			{
				return this._count;
			}
			set
			{
				if ((value != this._count))
				{
					this._count = value;
					this.OnPropertyChanged("Count");
				}
			}
		}
		
		/// <summary>
		/// Second half of the composite key; no sequence is named, so it must come from the linked
		/// Sortiment or be set directly.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_sortimentID", Name="SORTIMENT_ID", DbType="NUMBER", IsPrimaryKey=true, CanBeNull=false)]
		public decimal SortimentID
		{
			get
			{
				return this._sortimentID;
			}
			set
			{
				if ((value != this._sortimentID))
				{
					this._sortimentID = value;
					this.OnPropertyChanged("SortimentID");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Association(Storage="_accounts", ThisKey="AccountID", Name="ACCOUNTS_ORDERS", IsForeignKey=true)]
		public Accounts Accounts
		{
			get
			{
				return this._accounts.Entity;
			}
			set
			{
				// Assigning the account already linked is a no-op, which is what stops
				// Accounts.Orders_Attach from recursing when it sets this property.
				if ((value != this._accounts.Entity))
				{
					if ((this._accounts.Entity != null))
					{
						Accounts previousAccounts = this._accounts.Entity;
						// Nulling the link before Remove makes the remove callback's assignment of
						// null a no-op.
						this._accounts.Entity = null;
						previousAccounts.Orders.Remove(this);
					}
					this._accounts.Entity = value;
					if ((value != null))
					{
						value.Orders.Add(this);
						// This rewrites part of the primary key. With an account whose AccountID
						// is 12, the key becomes (12, SortimentID); unlinking makes it (0,
						// SortimentID).
						_accountID = value.AccountID;
					}
					else
					{
						_accountID = default(decimal);
					}
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Association(Storage="_sortiment", ThisKey="SortimentID", Name="SORTIMENT_ORDERS", IsForeignKey=true)]
		public Sortiment Sortiment
		{
			get
			{
				return this._sortiment.Entity;
			}
			set
			{
				if ((value != this._sortiment.Entity))
				{
					if ((this._sortiment.Entity != null))
					{
						Sortiment previousSortiment = this._sortiment.Entity;
						this._sortiment.Entity = null;
						previousSortiment.Orders.Remove(this);
					}
					this._sortiment.Entity = value;
					if ((value != null))
					{
						value.Orders.Add(this);
						// Copies the item's key without raising SortimentID; for example, an item
						// with SortimentID 7 gives (AccountID, 7).
						_sortimentID = value.SortimentID;
					}
					else
					{
						_sortimentID = default(decimal);
					}
				}
			}
		}
		
		public Orders()
		{
			// Both references start empty; nothing is loaded until a link is set.
			this._accounts = default(EntityRef<Accounts>);
			this._sortiment = default(EntityRef<Sortiment>);
		}
    }
}
