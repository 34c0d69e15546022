// Stand-in for the Oracle client's OracleCommand: runs its text through Npgsql, which takes the ":name"
// parameters as they are; errors of PostgreSQL reach the caller as OracleException.
using System.Data;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleCommand : IDbCommand
    {
        private readonly NpgsqlCommand _command;

        /// <summary>
        /// Here a command can only come from OracleConnection.CreateCommand. The Oracle client's
        /// OracleCommand also has public constructors, for example one taking the SQL text and a
        /// connection.
        /// </summary>
        internal OracleCommand(NpgsqlCommand command)
        {
            _command = command;
        }

        public string CommandText
        {
            get { return _command.CommandText; }
            set { _command.CommandText = value; }
        }

        public int CommandTimeout
        {
            get { return _command.CommandTimeout; }
            set { _command.CommandTimeout = value; }
        }

        public CommandType CommandType
        {
            get { return _command.CommandType; }
            set { _command.CommandType = value; }
        }

        public IDbConnection Connection
        {
            get { return _command.Connection; }
            set { _command.Connection = (NpgsqlConnection)value; }
        }

        /// <summary>
        /// The Oracle client returns an OracleParameterCollection here. This stub exposes the
        /// Npgsql collection directly.
        /// </summary>
        public NpgsqlParameterCollection Parameters
        {
            get { return _command.Parameters; }
        }

        IDataParameterCollection IDbCommand.Parameters
        {
            get { return _command.Parameters; }
        }

        public IDbTransaction Transaction
        {
            get { return _command.Transaction; }
            set { _command.Transaction = (NpgsqlTransaction)value; }
        }

        public UpdateRowSource UpdatedRowSource
        {
            get { return _command.UpdatedRowSource; }
            set { _command.UpdatedRowSource = value; }
        }

        public void Cancel()
        {
            _command.Cancel();
        }

        public IDbDataParameter CreateParameter()
        {
            return new OracleParameter();
        }

        public int ExecuteNonQuery()
        {
            return OracleException.Translate(() => _command.ExecuteNonQuery());
        }

        public IDataReader ExecuteReader()
        {
            return OracleException.Translate(() => _command.ExecuteReader());
        }

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            return OracleException.Translate(() => _command.ExecuteReader(behavior));
        }

        public object ExecuteScalar()
        {
            return OracleException.Translate(() => _command.ExecuteScalar());
        }

        public void Prepare()
        {
            _command.Prepare();
        }

        public void Dispose()
        {
            _command.Dispose();
        }
    }
}
