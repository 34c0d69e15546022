/*
 * Builds Oracle connections from one shared connection string, either bare or wrapped in a
 * TeaRoomContext. Each call creates a new connection object that is not yet opened, and neither
 * method opens or disposes it.
 */
using Oracle.ManagedDataAccess;
using Oracle.ManagedDataAccess.Client;

namespace TeaRoomMVVM.DataAccess
{
    public class TeaRoomContextHelper
    {
        private static string connectionString = "Data Source=localhost:1521/XE;User ID=tearoom;Password=<password>;";

        public static TeaRoomContext CreateDataContext()
        {
            OracleConnection conn = new OracleConnection( connectionString );

            TeaRoomContext dataContext = new TeaRoomContext(conn);

            return dataContext;
        }

        public static OracleConnection GetConnection()
        {
            OracleConnection conn = new OracleConnection( connectionString );
            return conn;

        }

    }
}
