using System;
using Oracle.ManagedDataAccess.Client;
using TeaRoomMVVM.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeaRoomMVVM.Tests
{
    /// <summary>
    /// Rows a test needs of its own, written through the program's connection to the database of stubs/tearoom-db.sh.
    /// </summary>
    internal static class Database
    {
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = TeaRoomContextHelper.GetConnection())
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.Add(new OracleParameter("p" + i, values[i]));
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// A new closed table, named uniquely.
        /// </summary>
        public static decimal NewTable(string name)
        {
            return (decimal)Scalar("insert into tables (name, status) values (:p0, '1') returning table_id", name);
        }

        public static decimal UserId(string login)
        {
            return (decimal)Scalar("select user_id from users where login = :p0", login);
        }

        public static decimal SortimentId(string name)
        {
            return (decimal)Scalar("select sortiment_id from sortiment where name = :p0", name);
        }

        public static void AddOrder(decimal accountId, string sortiment, decimal count)
        {
            Scalar("insert into orders (account_id, sortiment_id, cost, count) select :p0, sortiment_id, cost, :p1 from sortiment where name = :p2",
                   accountId, count, sortiment);
        }

        /// <summary>
        /// A name for a test's own table, apart from the seeded ones.
        /// </summary>
        public static string UniqueName()
        {
            return "Testovací stůl " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
