/*
 * Maps TEAROOM.CATEGORY rows into a self-referencing tree in which each category may name a parent
 * through ParentCategoryID. Two properties give the two directions: CategoryIDCategory holds the
 * children, matched on ParentCategoryID, and ParentCategoryIDCategory holds the single parent.
 * Both use the SUB_CATEGORY association name. Setting a parent removes the category from the old
 * parent's child set, adds it to the new one and copies the parent's CategoryID into
 * ParentCategoryID. The child set's callbacks set that parent property in turn, so either side can
 * be changed. A second set, Sortiment, links menu items to their category in the same way.
 */
namespace TeaRoomMVVM.DataAccess
{
    using System;
    using DbLinq.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Data;
    using System.ComponentModel;
    using System.Collections.Generic;

	// Entity for table: CATEGORY
	[TableAttribute(Name="TEAROOM.CATEGORY")]
    public class Category : INotifyPropertyChanged
    {
		
		private event PropertyChangedEventHandler _PropertyChanged;
		
		private decimal _categoryID;
		
		private string _name;
		
		/// <summary>
		/// Null marks a category with no parent, that is, a top-level one.
		/// </summary>
		private Nullable<decimal> _parentCategoryID;
		
		private EntitySet<Sortiment> _sortiment;
		
		private EntitySet<Category> _categoryIDCategory;
		
		private EntityRef<Category> _parentCategoryIDCategory;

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
		
		/// <summary>
		/// The key is marked as generated by the database from its sequence expression, so it is 0
		/// until saved or set.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_categoryID", Name="CATEGORY_ID", DbType="NUMBER", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, Expression="SEQ_CATEGORY_PK.nextval")]
		public decimal CategoryID
		{
			get
			{
				return this._categoryID;
			}
			set
			{
				if ((value != this._categoryID))
				{
					this._categoryID = value;
					this.OnPropertyChanged("CategoryID");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares NAME as not nullable, but this setter accepts null; string !=
		/// compares by value, so assigning an equal string raises nothing.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_name", Name="NAME", DbType="VARCHAR2", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((value != this._name))
				{
					this._name = value;
					this.OnPropertyChanged("Name");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_parentCategoryID", Name="PARENT_CATEGORY_ID", DbType="NUMBER")]
		public Nullable<decimal> ParentCategoryID
		{
			get
			{
				return this._parentCategoryID;
			}
			set
			{
				if ((value != this._parentCategoryID))
				{
					this._parentCategoryID = value;
					this.OnPropertyChanged("ParentCategoryID");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Association(Storage="_sortiment", OtherKey="CategoryID", Name="CATEGORY_SORTIMENT")]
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
		
		/// <summary>
		/// Child categories: rows whose ParentCategoryID equals this CategoryID.
		/// </summary>
		[DebuggerNonUserCode()]
		[Association(Storage="_categoryIDCategory", OtherKey="ParentCategoryID", Name="SUB_CATEGORY")]
		public EntitySet<Category> CategoryIDCategory
		{
			get
			{
				return this._categoryIDCategory;
			}
			set
			{
				this._categoryIDCategory = value;
			}
		}
		
		[DebuggerNonUserCode()]
		[Association(Storage="_parentCategoryIDCategory", ThisKey="ParentCategoryID", Name="SUB_CATEGORY", IsForeignKey=true)]
		public Category ParentCategoryIDCategory
		{
			get
			{
				return this._parentCategoryIDCategory.Entity;
			}
			set
			{
				// The old parent's entity is nulled before Remove, so the detach callback, which
				// sets this property to null, sees no change and returns.
				if ((value != this._parentCategoryIDCategory.Entity))
				{
					if ((this._parentCategoryIDCategory.Entity != null))
					{
						Category previousCategory = this._parentCategoryIDCategory.Entity;
						this._parentCategoryIDCategory.Entity = null;
						previousCategory.CategoryIDCategory.Remove(this);
					}
					this._parentCategoryIDCategory.Entity = value;
					if ((value != null))
					{
						value.CategoryIDCategory.Add(this);
						// Copies the parent's key without raising ParentCategoryID. For example,
						// assigning a parent with CategoryID 3 makes ParentCategoryID 3, and
						// assigning null makes it null again.
						_parentCategoryID = value.CategoryID;
					}
					else
					{
						_parentCategoryID = default(Nullable<decimal>);
					}
				}
			}
		}
		
		/// <summary>
		/// Called by the Sortiment set on Add; it routes through the item's Category property so
		/// both ends agree.
		/// </summary>
		private void Sortiment_Attach(Sortiment entity)
		{
			entity.Category = this;
		}
		
		private void Sortiment_Detach(Sortiment entity)
		{
			entity.Category = null;
		}
		
		/// <summary>
		/// Called when a category is added to this one's child set; it makes this category that
		/// child's parent.
		/// </summary>
		private void CategoryIDCategory_Attach(Category entity)
		{
			entity.ParentCategoryIDCategory = this;
		}
		
		/// <summary>
		/// Called on removal from the child set; the child becomes top-level, with ParentCategoryID
		/// reset to null.
		/// </summary>
		private void CategoryIDCategory_Detach(Category entity)
		{
			entity.ParentCategoryIDCategory = null;
		}
		
		public Category()
		{
			this._sortiment = new EntitySet<Sortiment>(new Action<Sortiment>(this.Sortiment_Attach), new Action<Sortiment>(this.Sortiment_Detach));
			// Each category owns its own child set, and the set calls back into the child's parent
			// property.
			this._categoryIDCategory = new EntitySet<Category>(new Action<Category>(this.CategoryIDCategory_Attach), new Action<Category>(this.CategoryIDCategory_Detach));
			this._parentCategoryIDCategory = default(EntityRef<Category>);
		}
    }
}
