/*
 * Queries and saves the sports data: visitor movements in a date range, class enrolments, classes
 * with their entry counts for a day, time lines, and the schedules of each class. Reads go through
 * QueryTable, and writes call SqlHelper directly. SaveSportClass returns the class's BD_ID, and
 * SaveSportClassSchedules takes that value as classId.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccessLogic.AccessEntities;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    public partial class AccessTrack
    {
        /// <summary>Of the type filter (0: all), at the device given (none: all), from startDate's day to endDate's.</summary>
        public DataTable LoadSportMoviments(object devices, int filter, DateTime startDate, DateTime endDate)
        {
            // devices must be an object[]: null throws on Length, and any other type throws
            // InvalidCastException. An empty array drops the device condition; otherwise only
            // ids[0] is bound. The range runs from startDate's midnight up to, but not including,
            // the midnight after endDate, so 3 March 15:00 to 5 March 09:00 covers all of 3, 4 and
            // 5 March.
            object[] ids = (object[])devices;
            return this.QueryTable("SELECT v.Id, v.Photo, v.Number, v.Name, m.MovementDate, t.Name AS Type, m.Info FROM VisitorMovements m INNER JOIN Visitors v ON v.Id = m.VisitorId INNER JOIN MovementTypes t"
                + " ON t.Id = m.MovementType WHERE m.MovementDate >= @start AND m.MovementDate < @end AND (@type = 0 OR m.MovementType = @type)" + (ids.Length > 0 ? " AND m.DeviceId = @device" : "")
                + " ORDER BY m.MovementDate DESC", new SqlParameter("@start", startDate.Date), new SqlParameter("@end", endDate.Date.AddDays(1)), new SqlParameter("@type", filter),
                new SqlParameter("@device", ids.Length > 0 ? ids[0] : 0));
        }

        public DataTable ReadSportClassesClients()
        {
            // Users counts every client of the class, so the same number repeats on each client
            // row of that class.
            return this.QueryTable("SELECT u.ClassId, c.Name AS ClassName, c.MaxUsers, (SELECT COUNT(*) FROM SportClassClients n WHERE n.ClassId = u.ClassId) AS Users, v.Id AS IdVisitors,"
                + " v.Number, v.Name, v.BirthDate, v.TaxNumber, v.Cellphone, v.Photo, u.EndDate FROM SportClassClients u INNER JOIN SportClasses c ON c.BD_ID = u.ClassId"
                + " INNER JOIN Visitors v ON v.Id = u.VisitorId ORDER BY v.Name");
        }

        /// <summary>The classes (inactive too if asked), with the entries of their clients on day.</summary>
        public DataTable ReadSportClasses(bool inactive, DateTime day)
        {
            // Entries counts the entry movements on that day by any visitor enrolled in the class,
            // so a visitor in two classes counts in both. The boolean inactive is bound as a bit,
            // so true lists every class.
            return this.QueryTable("SELECT c.BD_ID, c.Name, c.Active, c.MaxUsers, (SELECT COUNT(*) FROM VisitorMovements m INNER JOIN SportClassClients u ON u.VisitorId = m.VisitorId"
                + " WHERE u.ClassId = c.BD_ID AND m.MovementType = @entry AND m.MovementDate >= @day AND m.MovementDate < @next) AS Entries FROM SportClasses c WHERE c.Active = 1 OR @inactive = 1 ORDER BY c.Name",
                new SqlParameter("@entry", EntryMovementType), new SqlParameter("@day", day.Date), new SqlParameter("@next", day.Date.AddDays(1)), new SqlParameter("@inactive", inactive));
        }

        public DataTable ReadSportTimeLines()
        {
            return this.QueryTable("SELECT BD_ID, Name, BeginTime, EndTime, TolerancePeriod FROM SportTimeLines ORDER BY BeginTime");
        }

        public DataTable ReadSportClassSchedules(int classId)
        {
            return this.QueryTable("SELECT Day, TimeLineId FROM SportClassSchedules WHERE ClassId = @id", new SqlParameter("@id", classId));
        }

        public int SaveSportClass(int id, string name, bool active)
        {
            // Id 0 inserts and returns the highest BD_ID among classes of that name. Any other id
            // updates and returns the id itself, whether a row matched or not.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(this.ConnectionString, CommandType.Text, id != 0 ? "UPDATE SportClasses SET Name = @name, Active = @active WHERE BD_ID = @id; SELECT @id"
                : "INSERT INTO SportClasses (Name, Active) VALUES (@name, @active); SELECT MAX(BD_ID) FROM SportClasses WHERE Name = @name",
                new SqlParameter("@name", name), new SqlParameter("@active", active), new SqlParameter("@id", id)));
        }

        public void SaveSportClassSchedules(int classId, SchedulesCollection schedules)
        {
            // All rows of the class are deleted first, and only the active schedules are inserted
            // again, so an empty collection clears the class. Each schedule's BD_ID is stored as
            // its TimeLineId.
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM SportClassSchedules WHERE ClassId = @id", new SqlParameter("@id", classId));
            foreach (Schedules schedule in schedules)
                if (schedule.Actived)
                    SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "INSERT INTO SportClassSchedules (ClassId, Day, TimeLineId) VALUES (@id, @day, @line)",
                        new SqlParameter("@id", classId), new SqlParameter("@day", schedule.Day), new SqlParameter("@line", schedule.BD_ID));
        }
    }
}
