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
		
		private string _jednotkaMnozstvi;
		
		private System.Nullable<decimal> _mnozstvi;
		
		private string _name;
		
		private decimal _sortimentID;
		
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jednotkaMnozstvi", Name="JEDNOTKA_MNOZSTVI", DbType="VARCHAR2")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string JednotkaMnozstvi
		{
			get
			{
				return this._jednotkaMnozstvi;
			}
			set
			{
				if ((this._jednotkaMnozstvi != value))
				{
					this._jednotkaMnozstvi = value;
					this.OnPropertyChanged("JednotkaMnozstvi");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mnozstvi", Name = "MNOZSTVI", DbType = "NUMBER")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> Mnozstvi
        {
            get
            {
                return this._mnozstvi;
            }
            set
            {
                if ((this._mnozstvi != value))
                {
                    this._mnozstvi = value;
                    this.OnPropertyChanged("Mnozstvi");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sortimentID", Name="SORTIMENT_ID", DbType="NUMBER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, Expression="SEQ_SORTIMENT_PK.nextval")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal SortimentID
		{
			get
			{
				return this._sortimentID;
			}
			set
			{
				if ((this._sortimentID != value))
				{
					this._sortimentID = value;
					this.OnPropertyChanged("SortimentID");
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
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_orders", OtherKey="SortimentID", Name="SORTIMENT_ORDERS")]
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
						previousCategory.Sortiment.Remove(this);
					}
					this._category.Entity = value;
					if ((value != null))
					{
						value.Sortiment.Add(this);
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
						Tea previousTea = this._tea.Entity;
						this._tea.Entity = null;
						previousTea.Sortiment.Remove(this);
					}
					this._tea.Entity = value;
					if ((value != null))
					{
						value.Sortiment.Add(this);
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
			entity.Sortiment = this;
		}
		
		private void Orders_Detach(Orders entity)
		{
			entity.Sortiment = null;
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
		
		private string _zeme;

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
					if (this._typCaje.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this._typ = value;
					this.OnPropertyChanged("TYP");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zeme", Name="ZEME", DbType="VARCHAR2", CanBeNull=false)]
		public string Zeme
		{
			get
			{
				return this._zeme;
			}
			set
			{
				if ((this._zeme != value))
				{
					this._zeme = value;
					this.OnPropertyChanged("Zeme");
				}
			}
		}
		
		private EntitySet<Sortiment> _sortiment;
		
		private EntityRef<TypCaje> _typCaje;
		
		private EntityRef<ZemePuvodu> _zemePuvodu;
		
		public Tea()
		{
			this._sortiment = new EntitySet<Sortiment>(new Action<Sortiment>(this.Sortiment_Attach), new Action<Sortiment>(this.Sortiment_Detach));

			this._typCaje = default(EntityRef<TypCaje>);
			this._zemePuvodu = default(EntityRef<ZemePuvodu>);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_sortiment", OtherKey="TeaID", Name="RELATIONSHIP10")]
		public EntitySet<Sortiment> Sortiment
		{
			get
			{
				return this._sortiment;
			}
			set
			{
				this._sortiment = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_typCaje", ThisKey="TYP", Name="TYP_CAJE_TEA", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public TypCaje TypCaje
		{
			get
			{
				return this._typCaje.Entity;
			}
			set
			{
				if ((this._typCaje.Entity != value))
				{
					if ((this._typCaje.Entity != null))
					{
						TypCaje previousTypCaje = this._typCaje.Entity;
						this._typCaje.Entity = null;
						previousTypCaje.Tea.Remove(this);
					}
					this._typCaje.Entity = value;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_zemePuvodu", ThisKey="Zeme", Name="ZEME_PUVODU_TEA", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public ZemePuvodu ZemePuvodu
		{
			get
			{
				return this._zemePuvodu.Entity;
			}
			set
			{
				if ((this._zemePuvodu.Entity != value))
				{
					if ((this._zemePuvodu.Entity != null))
					{
						ZemePuvodu previousZemePuvodu = this._zemePuvodu.Entity;
						this._zemePuvodu.Entity = null;
						previousZemePuvodu.Tea.Remove(this);
					}
					this._zemePuvodu.Entity = value;
					if ((value != null))
					{
						value.Tea.Add(this);
						this._zeme = value.Zeme;
					}
					else
					{
						this._zeme = default(string);
					}
				}
			}
		}
		
		private void Sortiment_Attach(Sortiment entity)
		{
			entity.Tea = this;
		}
		
		private void Sortiment_Detach(Sortiment entity)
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
			entity.TypCaje = this;
		}
		
		private void Tea_Detach(Tea entity)
		{
			entity.TypCaje = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.USERS")]
	public class Users : INotifyPropertyChanged
	{
		
		private string _firstName;
		
		private string _heslo;
		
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_heslo", Name="HESLO", DbType="VARCHAR2")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Heslo
		{
			get
			{
				return this._heslo;
			}
			set
			{
				if ((this._heslo != value))
				{
					this._heslo = value;
					this.OnPropertyChanged("Heslo");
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
