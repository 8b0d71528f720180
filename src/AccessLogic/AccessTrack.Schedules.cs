using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>The authentication paths, and the schedules of the employees or of the groups on the devices.</summary>
    public partial class AccessTrack
    {
        public DataTable ReadAuthenticationPaths()
        {
            return this.QueryTable("SELECT Id, Name FROM AuthenticationPaths ORDER BY Name");
        }

        public void InsertAuthenticationPath(string name)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "INSERT INTO AuthenticationPaths (Name) VALUES (@name)", new SqlParameter("@name", name));
        }

        public void UpdateAuthenticationPath(string id, string name)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "UPDATE AuthenticationPaths SET Name = @name WHERE Id = @id",
                new SqlParameter("@name", name), new SqlParameter("@id", id));
        }

        public void DeleteAuthenticationPath(string id)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM AuthenticationPaths WHERE Id = @id", new SqlParameter("@id", id));
        }

        /// <summary>
        /// The schedules of the groups (groups true) or of the employees, each with the Id, Number, Name and
        /// Department of its owner (groups have no number or department) and the name of its Device.
        /// </summary>
        public DataTable ReadSchedules(bool groups)
        {
            string schedule = "s.Id AS IdTimeZonesGroupsSchedules, s.IdUser, s.IdDevice, v.Name AS Device, s.Schedule, s.StartDate, s.EndDate FROM TimeZonesGroupsSchedules s LEFT JOIN Devices v ON v.Id = s.IdDevice ";
            return this.QueryTable(groups
                ? "SELECT g.Id AS ID, NULL AS Number, g.Name, NULL AS Department, " + schedule + "INNER JOIN Groups g ON g.Id = s.IdGroup ORDER BY g.Name, s.StartDate"
                : "SELECT e.Id AS ID, e.Number, e.Name, d.Name AS Department, " + schedule + "INNER JOIN Employees e ON e.Id = s.IdUser LEFT JOIN Departments d ON d.Id = e.DepartmentId ORDER BY e.Number, s.StartDate");
        }

        public void DeleteSchedule(int id)
        {
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM TimeZonesGroupsSchedules WHERE Id = @id", new SqlParameter("@id", id));
        }
    }
}
