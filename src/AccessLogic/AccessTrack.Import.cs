using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    /// <summary>The employees imported from a file.</summary>
    public partial class AccessTrack
    {
        /// <summary>Adds the employee of this number, or renames the one that has it; true when added.</summary>
        public bool ImportEmployee(int number, string name)
        {
            if (!this.EmployeeNumberExists(number))
            {
                this.InsertEmployee(number, name, "", null, null);
                return true;
            }
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "UPDATE Employees SET Name = @name WHERE Number = @number",
                new SqlParameter("@name", name), new SqlParameter("@number", number));
            return false;
        }
    }
}
