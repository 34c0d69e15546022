// Stand-in for the Oracle client's OracleException: carries the message of a PostgreSQL or Npgsql error.
using System;
using System.Data.Common;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleException : DbException
    {
        public OracleException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        internal static T Translate<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (NpgsqlException e)
            {
                throw new OracleException(e.Message, e);
            }
        }
    }
}
