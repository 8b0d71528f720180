using System.Data;
using System.Data.Common;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    public partial class AccessTrack
    {
        /// <summary>
        /// Points the program at the database of connectionString and tells whether it answers there.
        /// </summary>
        public bool connectDataBase(string connectionString)
        {
            this.ConnectionString = connectionString;
            DataLayer.DataObject.ConnectionString = connectionString;
            try
            {
                SqlHelper.ExecuteScalar(connectionString, CommandType.Text, "SELECT 1");
                return true;
            }
            catch (DbException ex)
            {
                log.Warn("No connection to the database: " + ex.Message);
                return false;
            }
        }
    }
}
