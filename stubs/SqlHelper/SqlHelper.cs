// Stand-in for Microsoft.ApplicationBlocks.Data.SqlHelper: SQL Server can't run here, so each call is
// handed on to MariaDB through MySqlConnector, with the SqlParameters turned into MySqlParameters.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MySqlConnector;

namespace Microsoft.ApplicationBlocks.Data
{
    public sealed class SqlHelper
    {
        private SqlHelper() { }

        private static MySqlCommand Command(MySqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            MySqlCommand command = new MySqlCommand(commandText, connection) { CommandType = commandType };
            foreach (SqlParameter parameter in commandParameters ?? new SqlParameter[0])
                command.Parameters.Add(new MySqlParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value));
            return command;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                return Command(connection, commandType, commandText, commandParameters).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first column of the first row. MariaDB gives COUNT as Int64 where SQL Server gives Int32,
        /// so an Int64 that fits is returned as Int32.
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                object value = Command(connection, commandType, commandText, commandParameters).ExecuteScalar();
                if (value is long number && number >= int.MinValue && number <= int.MaxValue) return (int)number;
                return value;
            }
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                DataSet set = new DataSet();
                new MySqlDataAdapter(Command(connection, commandType, commandText, commandParameters)).Fill(set);
                return set;
            }
        }
    }
}
