// Stand-in for the connector to the other software's SQL Server database, which can't be had here: it
// connects, through the SqlHelper stand-in, to the MariaDB database named by the instance (the server's
// host), database, login and password, and offers the operations that database holds: its stored
// procedures and functions.
using System.Data;
using System.Data.Common;
using Microsoft.ApplicationBlocks.Data;

namespace CLICSBaseDataConnector
{
    public class SoftwaresDalbeviaDataConnector
    {
        private readonly string connectionString;

        public SoftwaresDalbeviaDataConnector(string instance, string dataBase, string login, string password)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder["Data Source"] = instance;
            builder["Initial Catalog"] = dataBase;
            builder["User ID"] = login;
            builder["Password"] = password;
            this.connectionString = builder.ConnectionString;
        }

        /// <summary>Connects and reads the operations offered (Name, Type); throws when the connection fails.</summary>
        public DataTable ReadOperations()
        {
            return SqlHelper.ExecuteDataset(this.connectionString, CommandType.Text,
                "SELECT ROUTINE_NAME AS Name, ROUTINE_TYPE AS Type FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() ORDER BY ROUTINE_NAME").Tables[0];
        }
    }
}
