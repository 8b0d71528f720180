using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>The temperature readings of the employees, for the temperature dashboard.</summary>
    public partial class AccessTrack
    {
        /// <summary>
        /// The readings of the last days (1: today; 0: all), oldest first, with the employee's number and
        /// name and the device's name.
        /// </summary>
        public DataTable ReadTemperatureRecords(int days)
        {
            return SqlHelper.ExecuteDataset(this.ConnectionString, CommandType.Text,
                "SELECT t.Id AS IdTemperatureRecord, e.Number, e.Name, d.Name AS Device, t.Date, t.Temperature FROM TemperatureRecords t LEFT JOIN Employees e ON e.Id = t.EmployeeId LEFT JOIN Devices d ON d.Id = t.DeviceId WHERE @days = 0 OR t.Date >= @from ORDER BY t.Date",
                new SqlParameter("@days", days), new SqlParameter("@from", DateTime.Today.AddDays(1 - days))).Tables[0];
        }

        /// <summary>The photo of a reading (DBNull when it has none).</summary>
        public object ReadTemperatureImage(int idTemperatureRecord)
        {
            return SqlHelper.ExecuteScalar(this.ConnectionString, CommandType.Text, "SELECT Image FROM TemperatureRecords WHERE Id = @id",
                new SqlParameter("@id", idTemperatureRecord)) ?? DBNull.Value;
        }
    }
}
