using DbLinq.Data.Linq;
using DbLinq.Vendor;
using System.ComponentModel;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;


namespace TeaRoomMVVM.DataAccess
{
	/// <summary>
	/// Maps the origin-country table. The country name itself is the primary key, and teas refer to
	/// it through their Zeme value.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TEAROOM.ZEME_PUVODU")]
    public class ZemePuvodu : INotifyPropertyChanged
    {
        

    	private string _zeme;
    	

        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zeme", Name="ZEME", DbType="VARCHAR2", IsPrimaryKey=true, CanBeNull=false)]
		public string Zeme
		{
			get
			{
				return this._zeme;
			}
			set
			{
				// Notify only on a real change, so assigning the same value again does not raise
				// PropertyChanged.
				if ((this._zeme != value))
				{
				    this._zeme = value;
                    this.OnPropertyChanged("Zeme");
				}
			}
		}
		
		private DbLinq.Data.Linq.EntitySet<Tea> _tea;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_tea", OtherKey="Zeme", Name="ZEME_PUVODU_TEA")]
		public DbLinq.Data.Linq.EntitySet<Tea> Tea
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
		
    	/// <summary>
    	/// The EntitySet calls this when a tea is added, so the tea's back reference points at this
    	/// country.
    	/// </summary>
    	private void Tea_Attach(Tea entity)
		{
			entity.ZemePuvodu = this;
		}
		
		private void Tea_Detach(Tea entity)
		{
			entity.ZemePuvodu = null;
		}
    
    #region Child Collections
        public ZemePuvodu()
		{
			// The callbacks are wired here so every tea added to or removed from Tea has its
			// ZemePuvodu updated.
			this._tea = new DbLinq.Data.Linq.EntitySet<Tea>(new Action<Tea>(this.Tea_Attach), new Action<Tea>(this.Tea_Detach));
		}
    #endregion
	}
}
