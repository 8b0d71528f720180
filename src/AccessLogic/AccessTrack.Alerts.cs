using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>The alerts, each with its recipients in its row, and what they may be sent to.</summary>
    public partial class AccessTrack
    {
        public DataTable ReadAlerts()
        {
            return this.QueryAlerts("SELECT Id, Name, Active FROM Alerts ORDER BY Name");
        }

        /// <summary>Every column of the alert, or null when there is none with the id.</summary>
        public DataRow ReadAlert(string id)
        {
            DataTable alert = this.QueryAlerts("SELECT * FROM Alerts WHERE Id = @id", new SqlParameter("@id", id));
            return alert.Rows.Count > 0 ? alert.Rows[0] : null;
        }

        /// <summary>
        /// Stores the values given by column: a new alert when id is empty, else the alert with the id.
        /// Returns the alert's id.
        /// </summary>
        public string SaveAlert(string id, Dictionary<string, object> values)
        {
            bool isNew = string.IsNullOrEmpty(id);
            values["Id"] = isNew ? Guid.NewGuid().ToString() : id;
            List<string> columns = values.Keys.ToList();
            string sql = isNew
                ? "INSERT INTO Alerts (" + string.Join(", ", columns) + ") VALUES (@" + string.Join(", @", columns) + ")"
                : "UPDATE Alerts SET " + string.Join(", ", columns.Select(c => c + " = @" + c)) + " WHERE Id = @Id";
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, sql,
                columns.Select(c => new SqlParameter("@" + c, values[c] ?? DBNull.Value)).ToArray());
            return (string)values["Id"];
        }

        public void DeleteAlert(string id)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM Alerts WHERE Id = @id", new SqlParameter("@id", id));
        }

        public DataTable ReadAlertTemplates()
        {
            return this.QueryAlerts("SELECT Id, Name FROM AlertTemplates ORDER BY Name");
        }

        public DataTable ReadAlertVisitors()
        {
            return this.QueryAlerts("SELECT Id, Name FROM Visitors WHERE Enabled = 1 ORDER BY Name");
        }

        public DataTable ReadAlertDevices()
        {
            return this.QueryAlerts("SELECT Id, Name FROM Devices WHERE Enabled = 1 ORDER BY Name");
        }

        private DataTable QueryAlerts(string sql, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(this.ConnectionString, CommandType.Text, sql, parameters).Tables[0];
        }
    }
}
