// Stand-in for the Oracle client's OracleParameter: an Npgsql parameter whose null value goes as a database NULL.
using System;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleParameter : NpgsqlParameter
    {
        public OracleParameter()
        {
        }

        public OracleParameter(string parameterName, object obj)
            : base(parameterName, obj ?? DBNull.Value)
        {
        }
    }
}
