/*
 * Reads, adds, changes and removes the holidays of table ACT_SpecialDays, each call as its own
 * command on the held connection string. ReadHolidays turns each row of one year into a Holiday
 * wrapped in a BaseInterval, gathered in a HolidayBaseCollection. InsertHoliday and UpdateHoliday
 * both build their parameters through HolidayParameters, so both statements see the same seven
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace AccessLogic
{
    public partial class AccessTrack
    {
        // The holidays of the year of date, by month and day.
        public HolidayBaseCollection ReadHolidays(DateTime date)
        {
            HolidayBaseCollection holidays = new HolidayBaseCollection();
            // Only date.Year filters the rows; the month and day of date are ignored. The casts
            // need non-null values of the column types: a DBNull Name or Description, or a DAY
            // that is not int, makes its cast throw InvalidCastException.
            foreach (DataRow row in SqlHelper.ExecuteDataset(this.ConnectionString, CommandType.Text,
                "SELECT * FROM ACT_SpecialDays WHERE YEAR = @Year ORDER BY MONTH, DAY", new SqlParameter("@Year", date.Year)).Tables[0].Rows)
            {
                holidays.Add(new BaseInterval { Boundary = new Holiday { Id = (int)row["Id"], Day = (int)row["DAY"], Month = (int)row["MONTH"],
                    Year = (int)row["YEAR"], Fixed = (bool)row["Fixed"], Name = (string)row["Name"], Description = (string)row["Description"] } });
            }
            return holidays;
        }

        // Inserts a holiday with the Id after the highest, and returns that Id.
        public string InsertHoliday(int day, int month, int year, bool fixe, string name, string desc)
        {
            // The new Id is one past the highest stored: 1 on an empty table, 8 when the highest
            // is 7. It is read as a string and bound as one in both statements.
            string id = SqlHelper.ExecuteScalar(this.ConnectionString, CommandType.Text, "SELECT COALESCE(MAX(Id), 0) + 1 FROM ACT_SpecialDays").ToString();
            SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text,
                "INSERT INTO ACT_SpecialDays (Id, DAY, MONTH, YEAR, Fixed, Name, Description) VALUES (@Id, @Day, @Month, @Year, @Fixed, @Name, @Description)",
                HolidayParameters(id, day, month, year, fixe, name, desc));
            return id;
        }

        /// <summary>
        /// Returns the rows changed: 0 when no holiday has the id.
        /// </summary>
        public int UpdateHoliday(string id, int day, int month, int year, bool fixe, string name, string desc)
        {
            return SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text,
                "UPDATE ACT_SpecialDays SET DAY = @Day, MONTH = @Month, YEAR = @Year, Fixed = @Fixed, Name = @Name, Description = @Description WHERE Id = @Id",
                HolidayParameters(id, day, month, year, fixe, name, desc));
        }

        /// <summary>
        /// Returns the rows removed: 0 when no holiday has the id.
        /// </summary>
        public int DeleteHoliday(string id)
        {
            return SqlHelper.ExecuteNonQuery(this.ConnectionString, CommandType.Text, "DELETE FROM ACT_SpecialDays WHERE Id = @Id", new SqlParameter("@Id", id));
        }

        private static SqlParameter[] HolidayParameters(string id, int day, int month, int year, bool fixe, string name, string desc)
        {
            return new SqlParameter[] { new SqlParameter("@Id", id), new SqlParameter("@Day", day), new SqlParameter("@Month", month),
                new SqlParameter("@Year", year), new SqlParameter("@Fixed", fixe), new SqlParameter("@Name", name), new SqlParameter("@Description", desc) };
        }
    }

    // A holiday of ACT_SpecialDays.
    public class Holiday
    {
        public int Id, Day, Month, Year;
        public bool Fixed;
        public string Name, Description;
    }

    // An interval of the calendar marked by its Boundary, a holiday.
    public class BaseInterval
    {
        /// <summary>
        /// Typed as object, so a reader must cast it back to Holiday to reach its fields.
        /// </summary>
        public object Boundary;
    }

    public class HolidayBaseCollection : List<BaseInterval>
    {
    }
}
