/*
 * Saves scheduled services to table Services and keeps the next run of each enabled one in memory,
 * keyed by id. The constructor fills that map through RefreshServicesData, which clears it and
 * calls InitService for every enabled id. AddEditService only writes the row, so the map reflects
 * a change only after InitService is called for that service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>Stores the scheduled services and keeps the next run of the enabled ones.</summary>
    public class ServiceController
    {
        /// <summary>
        /// Order matters: AddEditService pairs each name with the value at the same index and names
        /// its parameter "@" plus the name.
        /// </summary>
        private static readonly string[] Columns = { "Name", "Type", "Days", "Enabled", "ExecDate", "Repeats", "ProccessEmployeeData", "ExecTime", "RepeatDuration", "TimeToRepeat", "NumberDaysBack", "RepeatTime" };
        private readonly AccessTrack acTrack;
        private readonly Dictionary<int, DateTime> nextRuns = new Dictionary<int, DateTime>();

        public ServiceController(AccessTrack acTrackRef)
        {
            this.acTrack = acTrackRef;
            this.RefreshServicesData();
        }

        /// <summary>Inserts the service (currentServiceId 0 or less) or updates that one; returns its id.</summary>
        public string AddEditService(string name, int type, int days, bool active, DateTime date, bool repeat, bool processEmployeeData,
                                     DateTime time, string repeatDuration, DateTime timeToRepeat, int numberDaysBack)
        {
            TimeSpan duration;
            // A text such as "01:30" parses as a TimeSpan; otherwise the text is read as a
            // date-time and only its time of day is kept.
            if (!TimeSpan.TryParse(repeatDuration, out duration)) duration = Convert.ToDateTime(repeatDuration).TimeOfDay;
            // RepeatTime: it repeats during the day when it has a repeat duration.
            object[] values = { name, type, days, active, date.Date, repeat, processEmployeeData, time.TimeOfDay, duration, timeToRepeat.TimeOfDay, numberDaysBack, duration > TimeSpan.Zero };
            int id = this.acTrack.FormMain.currentServiceId;
            string sql = "UPDATE Services SET " + string.Join(", ", Columns.Select(c => c + " = @" + c)) + " WHERE id = @id";
            if (id <= 0)
            {
                // The new id is the highest stored id plus one, or 1 when the table is empty.
                id = Convert.ToInt32(SqlHelper.ExecuteScalar(this.acTrack.ConnectionString, CommandType.Text, "SELECT COALESCE(MAX(id), 0) + 1 FROM Services"));
                sql = "INSERT INTO Services (id, " + string.Join(", ", Columns) + ") VALUES (@id, @" + string.Join(", @", Columns) + ")";
            }
            SqlHelper.ExecuteNonQuery(this.acTrack.ConnectionString, CommandType.Text, sql,
                Columns.Select((c, i) => new SqlParameter("@" + c, values[i])).Concat(new[] { new SqlParameter("@id", id) }).ToArray());
            return id.ToString();
        }

        /// <summary>Keeps the next run: its date and time, or the first of its weekdays from then.</summary>
        public void InitService(string idService)
        {
            Service service = this.acTrack.ReadService(idService);
            this.nextRuns.Remove(service.Id);
            DateTime now = DateTime.Now;
            DateTime run = service.ExecDate.Date + service.ExecTime.TimeOfDay;
            // A repeating service whose date has passed is checked from today at its time.
            if (service.Repeat && run < now) run = now.Date + service.ExecTime.TimeOfDay;
            // Up to eight days, today and a full week on, so a weekday whose time has passed today
            // is found next week; a one-off service tests day 0 only.
            for (int day = 0; day < 8 && service.Id > 0 && service.Enabled && (service.Repeat || day == 0); day++, run = run.AddDays(1))
            {
                // Days is a bitmask with Monday as bit 0 and Sunday as bit 6: Wednesday is
                // DayOfWeek 3, (3 + 6) % 7 = 2, giving mask 4.
                if (run >= now && (!service.Repeat || (service.Days & (1 << ((int)run.DayOfWeek + 6) % 7)) != 0))
                {
                    this.nextRuns[service.Id] = run;
                    return;
                }
            }
        }

        public void RefreshServicesData()
        {
            this.nextRuns.Clear();
            foreach (DataRow row in this.acTrack.ServicesQuery("SELECT id FROM Services WHERE Enabled = 1").Rows)
                this.InitService(row["id"].ToString());
        }
    }
}
