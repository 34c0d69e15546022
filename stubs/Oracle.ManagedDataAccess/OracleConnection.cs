// Stand-in for the Oracle client's OracleConnection: "Data Source=host:port/service" is opened as a PostgreSQL
// connection to database "service" at host:port through Npgsql.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : IDbConnection
    {
        private readonly NpgsqlConnection _connection;

        public OracleConnection(string connectionString)
        {
            _connection = new NpgsqlConnection(toNpgsql(connectionString));
        }

        public string ConnectionString
        {
            get { return _connection.ConnectionString; }
            set { _connection.ConnectionString = toNpgsql(value); }
        }

        public int ConnectionTimeout
        {
            get { return _connection.ConnectionTimeout; }
        }

        public string Database
        {
            get { return _connection.Database; }
        }

        public ConnectionState State
        {
            get { return _connection.State; }
        }

        public void Open()
        {
            OracleException.Translate(() => { _connection.Open(); return 0; });
        }

        public void Close()
        {
            _connection.Close();
        }

        public void ChangeDatabase(string databaseName)
        {
            _connection.ChangeDatabase(databaseName);
        }

        public IDbTransaction BeginTransaction()
        {
            return OracleException.Translate(() => _connection.BeginTransaction());
        }

        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            return OracleException.Translate(() => _connection.BeginTransaction(il));
        }

        public OracleCommand CreateCommand()
        {
            return new OracleCommand(_connection.CreateCommand());
        }

        IDbCommand IDbConnection.CreateCommand()
        {
            return CreateCommand();
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        /// <summary>
        /// "Data Source=host:port/service;User ID=u;Password=p" becomes Host, Port, Database, Username and Password.
        /// </summary>
        private static string toNpgsql(string oracleConnectionString)
        {
            var oracle = new DbConnectionStringBuilder { ConnectionString = oracleConnectionString };
            // The Oracle client also accepts a TNS alias as Data Source, or host/service with the
            // port left out. This stub needs exactly "host:port/service": without a colon and
            // port, hostPort[1] throws before any connection is tried.
            var source = ((string)oracle["Data Source"]).Split('/');
            var hostPort = source[0].Split(':');
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = hostPort[0],
                Port = int.Parse(hostPort[1]),
                Database = source[1],
                Username = (string)oracle["User ID"],
                Password = (string)oracle["Password"]
            };
            return builder.ConnectionString;
        }
    }
}
