/*
 * Reads scheduled services and their types from the Services and ServiceTypes tables. Each query
 * goes through ServicesQuery, which returns the first table of the result. ReadService maps one
 * row into a Service, and the Service field defaults stand whenever no row matches.
 * ReadCloudsServices hands back the raw rows with a derived DaysToRepeat column added, and
 * DeleteService reports whether any row was removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Access.Track.Helpers;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>
    /// The scheduled services and their types.
    /// </summary>
    public partial class AccessTrack
    {
        /// <summary>The service of that id; a new one when there is none.</summary>
        public Service ReadService(string idService)
        {
            // Starting from the defaults means an unknown id yields a new service with Id 0.
            // idService must be numeric text, or Convert.ToInt32 throws FormatException. The LEFT
            // JOIN lets a missing type through, and as string then gives a null Description.
            // Stored times of day are placed on today's date, so a stored 08:30 becomes today at
            // 08:30.
            Service service = new Service();
            foreach (DataRow row in this.ServicesQuery("SELECT s.*, t.Description FROM Services s LEFT JOIN ServiceTypes t ON t.Type_Id = s.Type WHERE s.id = @id",
                                                       new SqlParameter("@id", Convert.ToInt32(idService))).Rows)
                service = new Service
                {
                    Id = (int)row["id"],
                    Type = new ServiceType { Type_Id = (int)row["Type"], Description = row["Description"] as string },
                    Days = (int)row["Days"],
                    Enabled = Convert.ToBoolean(row["Enabled"]),
                    ExecDate = (DateTime)row["ExecDate"],
                    ExecTime = DateTime.Today + (TimeSpan)row["ExecTime"],
                    Repeat = Convert.ToBoolean(row["Repeats"]),
                    ProccessEmployeeData = Convert.ToBoolean(row["ProccessEmployeeData"]),
                    RepeatTime = Convert.ToBoolean(row["RepeatTime"]),
                    TimeToRepeat = DateTime.Today + (TimeSpan)row["TimeToRepeat"],
                    RepTimetimeSpan = (TimeSpan)row["RepeatDuration"],
                    NumberDaysBack = (int)row["NumberDaysBack"]
                };
            return service;
        }

        public List<ServiceType> GetServiceTypesList()
        {
            List<ServiceType> types = new List<ServiceType>();
            foreach (DataRow row in this.ServicesQuery("SELECT * FROM ServiceTypes ORDER BY Type_Id").Rows)
                types.Add(new ServiceType { Type_Id = (int)row["Type_Id"], Description = (string)row["Description"], Visible = (int)row["Visible"] });
            return types;
        }

        public DataTable ReadCloudsServices()
        {
            DataTable table = this.ServicesQuery("SELECT * FROM Services ORDER BY id");
            // The column is added without a type, so it holds strings; each value comes from
            // ReflectionHelpers.GetDaysForServices of the row's Days.
            table.Columns.Add("DaysToRepeat");
            foreach (DataRow row in table.Rows)
                row["DaysToRepeat"] = ReflectionHelpers.GetDaysForServices((int)row["Days"]);
            return table;
        }

        public bool DeleteService(int idService)
        {
            // True when at least one row was deleted, false for an unknown id.
            return SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM Services WHERE id = @id", new SqlParameter("@id", idService)) > 0;
        }

        internal DataTable ServicesQuery(string sql, params SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(this.ConnectionString, CommandType.Text, sql, parameters).Tables[0];
        }
    }

    /// <summary>A scheduled service; a new one has Id 0.</summary>
    public class Service
    {
        public int Id;
        public ServiceType Type = new ServiceType();
        public int Days = 127;
        public bool Enabled = true;
        public DateTime ExecDate = DateTime.Today;
        /// <summary>
        /// ReadService sets ExecTime and TimeToRepeat to today's date plus the stored time of day.
        /// </summary>
        public DateTime ExecTime = DateTime.Today;
        public bool Repeat;
        public bool ProccessEmployeeData;
        public bool RepeatTime;
        public DateTime TimeToRepeat = DateTime.Today;
        public TimeSpan RepTimetimeSpan;
        public int NumberDaysBack;
    }

    public class ServiceType
    {
        public int Type_Id { get; set; }
        public string Description { get; set; }
        public int Visible { get; set; }
    }
}
