/*
 * Drives the authentication-path and schedule screens of FormMain and checks every step in the
 * database through SqlHelper. Sql passes its values as @p0, @p1 and so on in order, and returns
 * the first column of the first row. Listed reads one grid column for every row as strings, so a
 * row can be found again by its text. Each test marks its rows with a new Guid so they stand apart
 * from existing data. Its finally block deletes by that mark and closes the main form, even when
 * an assertion fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class SchedulesTests
    {
        private static object Sql(FormMain main, string sql, params object[] values)
        { return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql, values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray()); }
        private static string[] Listed(GridView view, string field)
        { return Enumerable.Range(0, view.RowCount).Select(i => Convert.ToString(view.GetRowCellValue(i, field))).ToArray(); }

        [Fact]
        public void A_path_added_is_listed_renamed_and_deleted()
        {
            FormMain main = Ui.Main();
            string name = "Percurso " + Guid.NewGuid().ToString("N");
            try
            {
                ShowAuthenticationPath paths = Ui.Open<ShowAuthenticationPath>(main, "barButtonItemAuthenticationPaths");
                GridView view = Ui.Get<GridView>(paths, "gridView1");
                Ui.Click(paths, "simpleButtonNew");
                view.SetRowCellValue(view.FocusedRowHandle, "Name", name);
                Ui.Click(paths, "simpleButtonUpdate");
                // The row is found again by name after Update instead of reusing the new-row
                // handle. If the name is missing, IndexOf gives -1 and the assertion below fails.
                view.FocusedRowHandle = Array.IndexOf(Listed(view, "Name"), name);
                view.SetRowCellValue(view.FocusedRowHandle, "Name", name + "b");
                Ui.Click(paths, "simpleButtonUpdate");
                // The pattern name% matches both the old and the new name, and the value read must
                // be the renamed one.
                Assert.Equal(name + "b", Sql(main, "SELECT Name FROM AuthenticationPaths WHERE Name LIKE @p0", name + "%"));

                view.FocusedRowHandle = Array.IndexOf(Listed(view, "Name"), name + "b");
                // Yes confirms the delete, after which no row with the name prefix may remain.
                Ui.Answer(DialogResult.Yes, () => Ui.Click(paths, "simpleButtonDelete"));
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM AuthenticationPaths WHERE Name LIKE @p0", name + "%"));
            }
            finally { Sql(main, "DELETE FROM AuthenticationPaths WHERE Name LIKE @p0", name + "%"); main.Close(); }
        }

        [Fact]
        public void Schedules_of_users_or_groups_are_listed_deleted_and_exported()
        {
            FormMain main = Ui.Main();
            // tag is H plus the first eight hex digits of a Guid, for example H3f2a9c1b. It names
            // the device, the group and the CSV file, and it ends every schedule text.
            string tag = "H" + Guid.NewGuid().ToString("N").Remove(8), file = Path.GetTempPath() + tag + ".csv";
            try
            {
                string id = main.AccessTrack.InsertEmployee(new Random().Next(10000000, 99999999), "Ana " + tag, "", null, null);
                Sql(main, "INSERT INTO Devices (Name) VALUES (@p0); INSERT INTO Groups (Name) VALUES (@p0)", tag);
                // The SELECT takes IdDevice from the device named @p4 and uses @p3 for both start
                // and end date, so every schedule covers today only.
                const string insert = "INSERT INTO TimeZonesGroupsSchedules (IdUser, IdGroup, IdDevice, Schedule, StartDate, EndDate) SELECT @p0, @p1, Id, @p2, @p3, @p3 FROM Devices WHERE Name = @p4";
                foreach (string s in new[] { "Manhã ", "Tarde " })
                    Sql(main, insert, id, DBNull.Value, s + tag, DateTime.Today, tag);
                // The group schedule has a null IdUser. Its IdGroup comes from a nested Sql call
                // whose scalar result is the new group's Id.
                Sql(main, insert, DBNull.Value, Sql(main, "SELECT Id FROM Groups WHERE Name = @p0", tag), "Noite " + tag, DateTime.Today, tag);

                ShowSchedules list = Ui.Open<ShowSchedules>(main, "barButtonItemSchedules");
                GridView view = Ui.Get<GridView>(list, "gridView1");
                Ui.Click(list, "simpleButtonConsult");
                string[] listed = Listed(view, "Schedule");
                // Only the tagged rows are compared, and they are sorted first, so other schedules
                // and the grid order do not matter. The group schedule Noite must not appear in
                // the user view.
                Assert.Equal(new[] { "Manhã " + tag, "Tarde " + tag }, listed.Where(s => s.EndsWith(tag)).OrderBy(s => s));
                view.ClearSelection();
                view.SelectRow(Array.IndexOf(listed, "Manhã " + tag));
                // Cancel on the confirmation must keep both user schedules. OK then removes the
                // selected Manhã row and leaves Tarde.
                Ui.Answer(DialogResult.Cancel, () => Ui.Click(list, "simpleButtonDelete"));
                Assert.Equal(2, Sql(main, "SELECT COUNT(*) FROM TimeZonesGroupsSchedules WHERE IdUser = @p0", id));
                Ui.Answer(DialogResult.OK, () => Ui.Click(list, "simpleButtonDelete"));
                Assert.Equal("Tarde " + tag, Sql(main, "SELECT Schedule FROM TimeZonesGroupsSchedules WHERE IdUser = @p0", id));

                Ui.SaveAs(file, () => Ui.Click(list, "simpleButtonExport"));
                string[] lines = File.ReadAllLines(file);
                // The file holds one more line than the grid has rows. Its fields are quoted and
                // separated by semicolons, and an empty quoted field follows the employee name.
                Assert.Equal(view.RowCount + 1, lines.Length);
                Assert.Contains(lines, l => l.Contains("\"Ana " + tag + "\";\"\";\"" + tag + "\";\"Tarde " + tag));

                // Index 1 of rgUserOrGroup switches the consult to group schedules, where Noite is
                // the only tagged row.
                Ui.Get<DevExpress.XtraEditors.RadioGroup>(list, "rgUserOrGroup").SelectedIndex = 1;
                Ui.Click(list, "simpleButtonConsult");
                Assert.Equal(new[] { "Noite " + tag }, Listed(view, "Schedule").Where(s => s.EndsWith(tag)));
                Ui.Click(list, "simpleButtonClose");
                // After Close, the main form must show an EmptyViewInfo in place of the list.
                Assert.IsType<EmptyViewInfo>(Ui.Shown<Control>(main));
            }
            finally
            {
                // Schedules are deleted before the employee, group and device they refer to.
                // File.Delete raises no error if the export never wrote the file.
                Sql(main, "DELETE FROM TimeZonesGroupsSchedules WHERE Schedule LIKE @p0; DELETE FROM Employees WHERE Name = @p1; DELETE FROM Groups WHERE Name = @p2; DELETE FROM Devices WHERE Name = @p2",
                    "%" + tag, "Ana " + tag, tag);
                File.Delete(file);
                main.Close();
            }
        }
    }
}
