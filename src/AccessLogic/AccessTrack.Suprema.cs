using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    public partial class AccessTrack
    {
        /// <summary>The id of the Suprema terminal recorded in Devices; null when there is none.</summary>
        public string getSupremaDeviceID()
        {
            object id = SqlHelper.ExecuteScalar(this.ConnectionString, CommandType.Text, "SELECT MIN(Id) FROM Devices WHERE Type = @type",
                                                new SqlParameter("@type", "Suprema"));
            return id == null || id is DBNull ? null : Convert.ToString(id);
        }

        /// <summary>Where the device is: its Address in Devices.</summary>
        public string getDeviceAddress(string idDevice)
        {
            return Convert.ToString(SqlHelper.ExecuteScalar(this.ConnectionString, CommandType.Text, "SELECT Address FROM Devices WHERE Id = @id",
                                                            new SqlParameter("@id", Convert.ToInt32(idDevice))));
        }
    }
}
