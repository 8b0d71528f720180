using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace DataLayer
{
    /// <summary>
    /// The reports of table Reports, each a name and the layout the report designer saves.
    /// </summary>
    public class Report : DataObject
    {
        public static DataTable ReadAll()
        {
            return SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, "SELECT Name, Layout FROM Reports ORDER BY Name").Tables[0];
        }

        public static void Save(string name, byte[] layout)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString, CommandType.Text, "UPDATE Reports SET Layout = @layout WHERE Name = @name",
                new SqlParameter("@layout", layout), new SqlParameter("@name", name));
        }
    }
}
