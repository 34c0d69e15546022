#pragma warning disable 1591

namespace TeaRoomMVVM.DataAccess
{
	using DbLinq.Oracle;
	using DbLinq.Data.Linq;
	using DbLinq.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.SORTIMENT")]
	public class Sortiment : INotifyPropertyChanged
	{
		
		private System.Nullable<decimal> _categoryID;
		
		private System.Nullable<decimal> _cost;
		
		private string _jedNotKaMNoZsTvI;
		
		private System.Nullable<decimal> _mnOZsTvI;
		
		private string _name;
		
		private decimal _sortImEnTid;
		
		private System.Nullable<decimal> _teaID;


        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categoryID", Name="CATEGORY_ID", DbType="NUMBER")]
		public System.Nullable<decimal> CategoryID
		{
			get
			{
				return this._categoryID;
			}
			set
			{
				if ((this._categoryID != value))
				{
					this._categoryID = value;
					this.OnPropertyChanged("CategoryID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cost", Name="COST", DbType="NUMBER")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> Cost
		{
			get
			{
				return this._cost;
			}
			set
			{
				if ((this._cost != value))
				{
					this._cost = value;
					this.OnPropertyChanged("Cost");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jedNotKaMNoZsTvI", Name="JEDNOTKA_MNOZSTVI", DbType="VARCHAR2")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string JedNotKAmNoZsTvI
		{
			get
			{
				return this._jedNotKaMNoZsTvI;
			}
			set
			{
				if ((this._jedNotKaMNoZsTvI != value))
				{
					this._jedNotKaMNoZsTvI = value;
					this.OnPropertyChanged("JedNotKAmNoZsTvI");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mnOZsTvI", Name = "MNOZSTVI", DbType = "NUMBER")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> MNoZsTvI
        {
            get
            {
                return this._mnOZsTvI;
            }
            set
            {
                if ((this._mnOZsTvI != value))
                {
                    this._mnOZsTvI = value;
                    this.OnPropertyChanged("MNoZsTvI");
                }
            }
        }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="NAME", DbType="VARCHAR2", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this._name = value;
					this.OnPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sortImEnTid", Name="SORTIMENT_ID", DbType="NUMBER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, Expression="SEQ_SORTIMENT_PK.nextval")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal SortIMenTID
		{
			get
			{
				return this._sortImEnTid;
			}
			set
			{
				if ((this._sortImEnTid != value))
				{
					this._sortImEnTid = value;
					this.OnPropertyChanged("SortIMenTID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_teaID", Name="TEA_ID", DbType="NUMBER")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> TeaID
		{
			get
			{
				return this._teaID;
			}
			set
			{
				if ((this._teaID != value))
				{
					this._teaID = value;
					this.OnPropertyChanged("TeaID");
				}
			}
		}
		
		private EntitySet<Orders> _orders;
		
		private EntityRef<Category> _category;
		
		private EntityRef<Tea> _tea;
		
		public Sortiment()
		{
			this._orders = new EntitySet<Orders>(new Action<Orders>(this.Orders_Attach), new Action<Orders>(this.Orders_Detach));

			this._category = default(EntityRef<Category>);
			this._tea = default(EntityRef<Tea>);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_orders", OtherKey="SortIMenTID", Name="SORTIMENT_ORDERS")]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_category", ThisKey="CategoryID", Name="CATEGORY_SORTIMENT", IsForeignKey=true)]
		public Category Category
		{
			get
			{
				return this._category.Entity;
			}
			set
			{
				if ((this._category.Entity != value))
				{
					if ((this._category.Entity != null))
					{
						Category previousCategory = this._category.Entity;
						this._category.Entity = null;
						previousCategory.SortIMenT.Remove(this);
					}
					this._category.Entity = value;
					if ((value != null))
					{
						value.SortIMenT.Add(this);
						this._categoryID = value.CategoryID;
					}
					else
					{
						this._categoryID = default(Nullable<decimal>);
					}
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_tea", ThisKey="TeaID", Name="RELATIONSHIP10", IsForeignKey=true)]
		public Tea Tea
		{
			get
			{
				return this._tea.Entity;
			}
			set
			{
				if ((this._tea.Entity != value))
				{
					if ((this._tea.Entity != null))
					{
						Tea previousTEA = this._tea.Entity;
						this._tea.Entity = null;
						previousTEA.SortIMenT.Remove(this);
					}
					this._tea.Entity = value;
					if ((value != null))
					{
						value.SortIMenT.Add(this);
						this._teaID = value.TeaID;
					}
					else
					{
						this._teaID = default(Nullable<decimal>);
					}
				}
			}
		}
		
		private void Orders_Attach(Orders entity)
		{
			entity.SortIMenT = this;
		}
		
		private void Orders_Detach(Orders entity)
		{
			entity.SortIMenT = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.TABLES")]
	public class Tables : INotifyPropertyChanged
	{
		
		private string _name;
		
		private string _status;
		
		private decimal _tableID;

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="NAME", DbType="VARCHAR2", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this._name = value;
					this.OnPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="STATUS", DbType="VARCHAR2", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this._status = value;
					this.OnPropertyChanged("Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableID", Name="TABLE_ID", DbType="NUMBER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, Expression="SEQ_TABLES_PK.nextval")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal TableID
		{
			get
			{
				return this._tableID;
			}
			set
			{
				if ((this._tableID != value))
				{
					this._tableID = value;
					this.OnPropertyChanged("TableID");
				}
			}
		}


		private EntitySet<Accounts> _accounts;
		
		private EntityRef<TableStatus> _tableStatus;
		
		public Tables()
		{
			this._accounts = new EntitySet<Accounts>(new Action<Accounts>(this.Accounts_Attach), new Action<Accounts>(this.Accounts_Detach));

			this._tableStatus = default(EntityRef<TableStatus>);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_accounts", OtherKey="TableID", Name="TABLES_ACCOUNTS")]
		public EntitySet<Accounts> Accounts
		{
			get
			{
				return this._accounts;
			}
			set
			{
				this._accounts = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_tableStatus", ThisKey="Status", Name="TABLE_STATUS_TABLES", IsForeignKey=true)]
		public TableStatus TableStatus
		{
			get
			{
				return this._tableStatus.Entity;
			}
			set
			{
				if ((this._tableStatus.Entity != value))
				{
					if ((this._tableStatus.Entity != null))
					{
						TableStatus previousTableStatus = this._tableStatus.Entity;
						this._tableStatus.Entity = null;
						previousTableStatus.Tables.Remove(this);
					}
					this._tableStatus.Entity = value;
					if ((value != null))
					{
						value.Tables.Add(this);
						this._status = value.Status;
					}
					else
					{
						this._status = default(string);
					}
				}
			}
		}
		
		private void Accounts_Attach(Accounts entity)
		{
			entity.Tables = this;
		}
		
		private void Accounts_Detach(Accounts entity)
		{
			entity.Tables = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.TABLE_STATUS")]
	public class TableStatus : INotifyPropertyChanged
	{
		
		private string _status;


        public TableStatus()
        {
            _tables = new EntitySet<Tables>(Tables_Attach, Tables_Detach);
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="STATUS", DbType="VARCHAR2", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this._status = value;
					this.OnPropertyChanged("Status");
				}
			}
		}
		
		private EntitySet<Tables> _tables;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_tables", OtherKey="Status", Name="TABLE_STATUS_TABLES")]
		public EntitySet<Tables> Tables
		{
			get
			{
				return this._tables;
			}
			set
			{
				this._tables = value;
			}
		}

		
		private void Tables_Attach(Tables entity)
		{
			entity.TableStatus = this;
		}
		
		private void Tables_Detach(Tables entity)
		{
			entity.TableStatus = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.TEA")]
	public class Tea : INotifyPropertyChanged
	{
		
		private string _fullDescription;
		
		private byte[] _image;
		
		private string _name;
		
		private decimal _teaID;
		
		private string _typ;
		
		private string _zeME;

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullDescription", Name="FULL_DESCRIPTION", DbType="CLOB")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string FullDescription
		{
			get
			{
				return this._fullDescription;
			}
			set
			{
				if ((this._fullDescription != value))
				{
					this._fullDescription = value;
					this.OnPropertyChanged("FullDescription");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_image", Name="IMAGE", DbType="BLOB")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public byte[] Image
		{
			get
			{
				return this._image;
			}
			set
			{
				if ((this._image != value))
				{
					this._image = value;
					this.OnPropertyChanged("Image");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="NAME", DbType="VARCHAR2", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this._name = value;
					this.OnPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_teaID", Name="TEA_ID", DbType="NUMBER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, Expression="SEQ_TEA_PK.nextval")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal TeaID
		{
			get
			{
				return this._teaID;
			}
			set
			{
				if ((this._teaID != value))
				{
					this._teaID = value;
					this.OnPropertyChanged("TeaID");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typ", Name="TYP", DbType="VARCHAR2", CanBeNull=false)]
		public string TYP
		{
			get
			{
				return this._typ;
			}
			set
			{
				if ((this._typ != value))
				{
					if (this._typCAje.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this._typ = value;
					this.OnPropertyChanged("TYP");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zeME", Name="ZEME", DbType="VARCHAR2", CanBeNull=false)]
		public string ZEmE
		{
			get
			{
				return this._zeME;
			}
			set
			{
				if ((this._zeME != value))
				{
					this._zeME = value;
					this.OnPropertyChanged("ZEmE");
				}
			}
		}
		
		private EntitySet<Sortiment> _sortImEnT;
		
		private EntityRef<TypCaje> _typCAje;
		
		private EntityRef<ZemePuvodu> _zeMEpUVoDU;
		
		public Tea()
		{
			this._sortImEnT = new EntitySet<Sortiment>(new Action<Sortiment>(this.SortIMenT_Attach), new Action<Sortiment>(this.SortIMenT_Detach));

			this._typCAje = default(EntityRef<TypCaje>);
			this._zeMEpUVoDU = default(EntityRef<ZemePuvodu>);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_sortImEnT", OtherKey="TeaID", Name="RELATIONSHIP10")]
		public EntitySet<Sortiment> SortIMenT
		{
			get
			{
				return this._sortImEnT;
			}
			set
			{
				this._sortImEnT = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_typCAje", ThisKey="TYP", Name="TYP_CAJE_TEA", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public TypCaje TYPcAJE
		{
			get
			{
				return this._typCAje.Entity;
			}
			set
			{
				if ((this._typCAje.Entity != value))
				{
					if ((this._typCAje.Entity != null))
					{
						TypCaje previousTYPCAJE = this._typCAje.Entity;
						this._typCAje.Entity = null;
						previousTYPCAJE.Tea.Remove(this);
					}
					this._typCAje.Entity = value;
					if ((value != null))
					{
						value.Tea.Add(this);
						this._typ = value.TYP;
					}
					else
					{
						this._typ = default(string);
					}
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_zeMEpUVoDU", ThisKey="ZEmE", Name="ZEME_PUVODU_TEA", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public ZemePuvodu ZEmEPuVOdU
		{
			get
			{
				return this._zeMEpUVoDU.Entity;
			}
			set
			{
				if ((this._zeMEpUVoDU.Entity != value))
				{
					if ((this._zeMEpUVoDU.Entity != null))
					{
						ZemePuvodu previousZEMEPUVODU = this._zeMEpUVoDU.Entity;
						this._zeMEpUVoDU.Entity = null;
						previousZEMEPUVODU.Tea.Remove(this);
					}
					this._zeMEpUVoDU.Entity = value;
					if ((value != null))
					{
						value.Tea.Add(this);
						this._zeME = value.ZEmE;
					}
					else
					{
						this._zeME = default(string);
					}
				}
			}
		}
		
		private void SortIMenT_Attach(Sortiment entity)
		{
			entity.Tea = this;
		}
		
		private void SortIMenT_Detach(Sortiment entity)
		{
			entity.Tea = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.TYP_CAJE")]
	public class TypCaje : INotifyPropertyChanged
	{
		
		private string _typ;

        public TypCaje()
        {
            _tea = new EntitySet<Tea>(Tea_Attach, Tea_Detach);
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typ", Name="TYP", DbType="VARCHAR2", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string TYP
		{
			get
			{
				return this._typ;
			}
			set
			{
				if ((this._typ != value))
				{
					this._typ = value;
					this.OnPropertyChanged("TYP");
				}
			}
		}
		
		private EntitySet<Tea> _tea;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_tea", OtherKey="TYP", Name="TYP_CAJE_TEA")]
		public EntitySet<Tea> Tea
		{
			get
			{
				return this._tea;
			}
			set
			{
				this._tea = value;
			}
		}
		
		
		private void Tea_Attach(Tea entity)
		{
			entity.TYPcAJE = this;
		}
		
		private void Tea_Detach(Tea entity)
		{
			entity.TYPcAJE = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.USERS")]
	public class Users : INotifyPropertyChanged
	{
		
		private string _firstName;
		
		private string _heSlO;
		
		private string _login;
		
		private string _role;
		
		private string _surname;
		
		private decimal _userID;

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_firstName", Name="FIRSTNAME", DbType="VARCHAR2", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string FirstName
		{
			get
			{
				return this._firstName;
			}
			set
			{
				if ((this._firstName != value))
				{
					this._firstName = value;
					this.OnPropertyChanged("FirstName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_heSlO", Name="HESLO", DbType="VARCHAR2")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string HeSlO
		{
			get
			{
				return this._heSlO;
			}
			set
			{
				if ((this._heSlO != value))
				{
					this._heSlO = value;
					this.OnPropertyChanged("HeSlO");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_login", Name="LOGIN", DbType="VARCHAR2")]
		public string Login
		{
			get
			{
				return this._login;
			}
			set
			{
				if ((this._login != value))
				{
					this._login = value;
					this.OnPropertyChanged("Login");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_role", Name="ROLE", DbType="VARCHAR2", CanBeNull=false)]
		public string Role
		{
			get
			{
				return this._role;
			}
			set
			{
				if ((this._role != value))
				{
					this._role = value;
					this.OnPropertyChanged("Role");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_surname", Name="SURNAME", DbType="VARCHAR2", CanBeNull=false)]
		public string Surname
		{
			get
			{
				return this._surname;
			}
			set
			{
				if ((this._surname != value))
				{
					this._surname = value;
					this.OnPropertyChanged("Surname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userID", Name="USER_ID", DbType="NUMBER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, Expression="SEQ_USERS_PK.nextval")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal UserID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((this._userID != value))
				{
					this._userID = value;
					this.OnPropertyChanged("UserID");
				}
			}
		}

		private EntitySet<Accounts> _accounts;
		
		private EntityRef<Role> _roleRole;
		
		public Users()
		{
			this._accounts = new EntitySet<Accounts>(new Action<Accounts>(this.Accounts_Attach), new Action<Accounts>(this.Accounts_Detach));

			this._roleRole = default(EntityRef<Role>);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_accounts", OtherKey="UserID", Name="USERS_ACCOUNTS")]
		public EntitySet<Accounts> Accounts
		{
			get
			{
				return this._accounts;
			}
			set
			{
				this._accounts = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_roleRole", ThisKey="Role", Name="ROLE_USERS", IsForeignKey=true)]
		public Role RoleRole
		{
			get
			{
				return this._roleRole.Entity;
			}
			set
			{
				if ((this._roleRole.Entity != value))
				{
					if ((this._roleRole.Entity != null))
					{
						Role previousRole = this._roleRole.Entity;
						this._roleRole.Entity = null;
						previousRole.Users.Remove(this);
					}
					this._roleRole.Entity = value;
					if ((value != null))
					{
						value.Users.Add(this);
						this._role = value.Role1;
					}
					else
					{
						this._role = default(string);
					}
				}
			}
		}
		
		private void Accounts_Attach(Accounts entity)
		{
			entity.Users = this;
		}
		
		private void Accounts_Detach(Accounts entity)
		{
			entity.Users = null;
		}
	}
}
#pragma warning restore 1591
