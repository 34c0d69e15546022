/*
 * Gives typed access to the TEAROOM schema through DbLinq and defines an event argument that
 * carries a changed TeaModel. The context defaults to DbLinq's Oracle vendor unless another vendor
 * is passed. It exposes one Table property per entity and wraps two database functions,
 * CUSTOM_AUTH and CUSTOM_HASH, which are called by reflecting on the wrapper method itself.
 */
namespace TeaRoomMVVM.DataAccess
{
    using System;
    using System.Data.Linq.Mapping;
    using System.Reflection;
    using System.Data;
    using System.ComponentModel;
    using DbLinq.Data.Linq;
    using DbLinq.Vendor;
    using TeaRoomMVVM.Models;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Carries the TeaModel that changed; the value is fixed at construction because the setter is
    /// private.
    /// </summary>
    public class TeaChangedEventArgs : EventArgs
    {
        TeaModel changedTea;
        public TeaChangedEventArgs(TeaModel changedTea)
        {
            this.ChangedTea = changedTea;
        }
        public TeaModel ChangedTea
        {
            get => this.changedTea;
            private set => this.changedTea = value;
        }
    }
    public class TeaRoomContext : DataContext
    {
		/// <summary>
		/// Uses the Oracle vendor, matching the Oracle types such as VARCHAR2, TIMESTAMP and
		/// sequence nextval in the mappings.
		/// </summary>
		public TeaRoomContext(IDbConnection connection) : 
				base(connection, new DbLinq.Oracle.OracleVendor())
		{
		}
		
		/// <summary>
		/// Lets callers supply a different SQL vendor for the same connection.
		/// </summary>
		public TeaRoomContext(IDbConnection connection, IVendor vendor) : 
				base(connection, vendor)
		{
		}

		/// <summary>
		/// Each getter calls GetTable, so the property reads the context's table for that entity
		/// type on every access.
		/// </summary>
		public Table<Accounts> Accounts
		{
			get
			{
				return this.GetTable<Accounts>();
			}
		}
		
		public Table<Category> Category
		{
			get
			{
				return this.GetTable<Category>();
			}
		}
		
		public Table<Orders> Orders
		{
			get
			{
				return this.GetTable<Orders>();
			}
		}
		
		public Table<Role> Role
		{
			get
			{
				return this.GetTable<Role>();
			}
		}
		
		public Table<Sortiment> Sortiment
		{
			get
			{
				return this.GetTable<Sortiment>();
			}
		}
		
		public Table<Tables> Tables
		{
			get
			{
				return this.GetTable<Tables>();
			}
		}
		
		public Table<TableStatus> TableStatus
		{
			get
			{
				return this.GetTable<TableStatus>();
			}
		}
		
		public Table<Tea> Tea
		{
			get
			{
				return this.GetTable<Tea>();
			}
		}
		
		public Table<TypCaje> TypCaje
		{
			get
			{
				return this.GetTable<TypCaje>();
			}
		}
		
		public Table<Users> Users
		{
			get
			{
				return this.GetTable<Users>();
			}
		}
		
		public Table<ZemePuvodu> ZemePuvodu
		{
			get
			{
				return this.GetTable<ZemePuvodu>();
			}
		}
		
		[Function(Name="TEAROOM.CUSTOM_AUTH", IsComposable=true)]
		public void CustomAuth([Parameter(Name="pUserName", DbType="VARCHAR2")] string pUserName, [Parameter(Name="pPassword", DbType="VARCHAR2")] string pPassword)
		{
			// GetCurrentMethod has to be called inside the mapped method, because its Function and
			// Parameter attributes tell ExecuteMethodCall which database function to run and how
			// to bind the two arguments.
			System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pUserName, pPassword);
		}
		
		[Function(Name="TEAROOM.CUSTOM_HASH", IsComposable=true)]
		public string CustomHash([Parameter(Name="pUserName", DbType="VARCHAR2")] string pUserName, [Parameter(Name="pPassword", DbType="VARCHAR2")] string pPassword)
		{
			System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pUserName, pPassword);
			// Casts the function's result to string; a null result stays null.
			return ((string)(result.ReturnValue));
		}
	}
}
