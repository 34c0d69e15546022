// Stand-in for DbLinq's DataContext: reads the mapped tables through the given connection and writes the queued
// inserts, deletes and changes of loaded entities, in the order queued, by primary key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using DbLinq.Data.Linq.Mapping;
using DbLinq.Vendor;

namespace DbLinq.Data.Linq
{
    public class DataContext : IDisposable
    {
        internal enum Change { Insert, Delete, Update }

        private readonly IDbConnection _connection;
        private readonly IVendor _vendor;
        private readonly List<KeyValuePair<Change, object>> _changes = new List<KeyValuePair<Change, object>>();

        public DataContext(IDbConnection connection, IVendor vendor)
        {
            _connection = connection;
            _vendor = vendor;
        }

        public Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            return new Table<TEntity>(this);
        }

        /// <summary>
        /// Writes the queued changes in one transaction; a loaded entity counts as changed once it raised
        /// PropertyChanged.
        /// </summary>
        public void SubmitChanges()
        {
            execute(transaction =>
            {
                foreach (var change in _changes)
                    write(change.Key, change.Value, transaction);
                transaction.Commit();
                return 0;
            }, true);
            _changes.Clear();
        }

        /// <summary>
        /// Calls the database function named by the method's [Function] with the names of its [Parameter]s.
        /// </summary>
        public IExecuteResult ExecuteMethodCall(object instance, MethodInfo methodInfo, params object[] parameters)
        {
            var function = (FunctionAttribute)methodInfo.GetCustomAttributes(typeof(FunctionAttribute), false).Single();
            var names = methodInfo.GetParameters()
                .Select(p => ((ParameterAttribute)p.GetCustomAttributes(typeof(ParameterAttribute), false).Single()).Name)
                .ToList();
            var sql = "SELECT " + function.Name + "(" +
                      string.Join(", ", names.Select(n => n + " => " + _vendor.GetParameterName(n))) + ")";
            return new ExecuteResult(execute(transaction => command(sql, names, parameters, transaction).ExecuteScalar(), false));
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        internal void Queue(Change change, object entity)
        {
            if (!_changes.Contains(new KeyValuePair<Change, object>(change, entity)))
                _changes.Add(new KeyValuePair<Change, object>(change, entity));
        }

        internal IList<TEntity> Load<TEntity>()
        {
            var table = EntityTable.For(typeof(TEntity));
            var sql = "SELECT " + string.Join(", ", table.Columns.Select(c => c.Attribute.Name)) + " FROM " + table.Name;
            return execute(transaction =>
            {
                var rows = new List<TEntity>();
                using (var reader = command(sql, null, new object[0], transaction).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var entity = Activator.CreateInstance<TEntity>();
                        for (int i = 0; i < table.Columns.Count; i++)
                            table.Columns[i].SetValue(entity, reader.GetValue(i));
                        var notifying = entity as INotifyPropertyChanged;
                        if (notifying != null)
                            notifying.PropertyChanged += (sender, e) => Queue(Change.Update, sender);
                        rows.Add(entity);
                    }
                }
                return rows;
            }, false);
        }

        private void write(Change change, object entity, IDbTransaction transaction)
        {
            var table = EntityTable.For(entity.GetType());
            var keys = table.Keys.ToList();
            switch (change)
            {
                case Change.Insert:
                    var written = table.Columns.Where(c => !c.Attribute.IsDbGenerated).ToList();
                    var generated = table.Columns.Where(c => c.Attribute.IsDbGenerated).ToList();
                    var insert = "INSERT INTO " + table.Name + " (" + string.Join(", ", written.Select(c => c.Attribute.Name)) +
                                 ") VALUES (" + string.Join(", ", written.Select((c, i) => _vendor.GetParameterName("p" + i))) + ")" +
                                 (generated.Any() ? " RETURNING " + string.Join(", ", generated.Select(c => c.Attribute.Name)) : "");
                    using (var reader = command(insert, null, written.Select(c => c.GetValue(entity)).ToArray(), transaction).ExecuteReader())
                    {
                        if (reader.Read())
                            for (int i = 0; i < generated.Count; i++)
                                generated[i].SetValue(entity, reader.GetValue(i));
                    }
                    break;
                case Change.Delete:
                    command("DELETE FROM " + table.Name + " WHERE " + where(keys, 0), null,
                            keys.Select(c => c.GetValue(entity)).ToArray(), transaction).ExecuteNonQuery();
                    break;
                case Change.Update:
                    var others = table.Columns.Except(keys).ToList();
                    var set = string.Join(", ", others.Select((c, i) => c.Attribute.Name + " = " + _vendor.GetParameterName("p" + i)));
                    command("UPDATE " + table.Name + " SET " + set + " WHERE " + where(keys, others.Count), null,
                            others.Concat(keys).Select(c => c.GetValue(entity)).ToArray(), transaction).ExecuteNonQuery();
                    break;
            }
        }

        private string where(IEnumerable<EntityColumn> keys, int firstParameter)
        {
            return string.Join(" AND ", keys.Select((c, i) => c.Attribute.Name + " = " + _vendor.GetParameterName("p" + (firstParameter + i))));
        }

        /// <summary>
        /// A command with its values as parameters, named as given or else p0, p1, ...
        /// </summary>
        private IDbCommand command(string sql, IList<string> names, object[] values, IDbTransaction transaction)
        {
            var cmd = _connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = transaction;
            for (int i = 0; i < values.Length; i++)
            {
                var parameter = cmd.CreateParameter();
                parameter.ParameterName = names == null ? "p" + i : names[i];
                parameter.Value = values[i] ?? DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
            return cmd;
        }

        /// <summary>
        /// Opens the connection for one piece of work, in a transaction where asked, and closes it again.
        /// </summary>
        private T execute<T>(Func<IDbTransaction, T> work, bool inTransaction)
        {
            _connection.Open();
            try
            {
                if (!inTransaction)
                    return work(null);
                using (var transaction = _connection.BeginTransaction())
                    return work(transaction);
            }
            finally
            {
                _connection.Close();
            }
        }

        private sealed class ExecuteResult : IExecuteResult
        {
            public ExecuteResult(object returnValue)
            {
                ReturnValue = returnValue is DBNull ? null : returnValue;
            }

            public object ReturnValue { get; private set; }

            /// <summary>
            /// The DbLinq result returns the value of an output parameter of the called function.
            /// This stub has no output parameters and throws for every index.
            /// </summary>
            public object GetParameterValue(int parameterIndex)
            {
                throw new NotSupportedException("The stand-in returns no output parameters.");
            }

            public void Dispose()
            {
            }
        }
    }
}
