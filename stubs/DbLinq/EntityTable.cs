// Stand-in for DbLinq's mapping: reads the System.Data.Linq.Mapping attributes of an entity class, the table's
// name and each column's name, key and Storage field.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;

namespace DbLinq.Data.Linq.Mapping
{
    internal sealed class EntityTable
    {
        private static readonly ConcurrentDictionary<Type, EntityTable> tables = new ConcurrentDictionary<Type, EntityTable>();

        public string Name { get; private set; }
        public IList<EntityColumn> Columns { get; private set; }

        public IEnumerable<EntityColumn> Keys
        {
            get { return Columns.Where(c => c.Attribute.IsPrimaryKey); }
        }

        public static EntityTable For(Type entityType)
        {
            // This stub reads ColumnAttribute only from public properties. System.Data.Linq also
            // lets ColumnAttribute mark a field, which is ignored here.
            return tables.GetOrAdd(entityType, type => new EntityTable
            {
                Name = ((TableAttribute)type.GetCustomAttributes(typeof(TableAttribute), false).Single()).Name,
                Columns = (from property in type.GetProperties()
                           from ColumnAttribute column in property.GetCustomAttributes(typeof(ColumnAttribute), false)
                           select new EntityColumn(column, type.GetField(column.Storage, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)))
                          .ToList()
            });
        }
    }

    internal sealed class EntityColumn
    {
        public EntityColumn(ColumnAttribute attribute, FieldInfo storage)
        {
            Attribute = attribute;
            Storage = storage;
        }

        public ColumnAttribute Attribute { get; private set; }
        public FieldInfo Storage { get; private set; }

        public object GetValue(object entity)
        {
            return Storage.GetValue(entity);
        }

        /// <summary>
        /// Writes a database value into the Storage field, past the setter and its notices.
        /// </summary>
        public void SetValue(object entity, object value)
        {
            var type = Nullable.GetUnderlyingType(Storage.FieldType) ?? Storage.FieldType;
            if (value == DBNull.Value)
                value = null;
            else if (!type.IsInstanceOfType(value))
                value = Convert.ChangeType(value, type);
            Storage.SetValue(entity, value);
        }
    }
}
