/*
 * Tests the sport dashboard, the class editor and the class-clients report against rows marked
 * with a tag: S plus nine hex digits, new for each test instance. Sql appends SELECT
 * LAST_INSERT_ID() to every statement. ExecuteScalar reads the first result, so after an INSERT it
 * yields the new id, and for a SELECT it yields that query's own value. Column joins one grid
 * column with spaces, and Monday finds the Monday time-line node named by the tag. Clean deletes
 * every tagged row, dependent rows first, and then closes the main form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class SportTests
    {
        private readonly string tag = "S" + Guid.NewGuid().ToString("N").Substring(0, 9);
        private static int Sql(FormMain main, string sql, params object[] values)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql + "; SELECT LAST_INSERT_ID()", values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray()));
        }
        private static string Column(object screen, string view, string field)
        {
            var grid = Ui.Get<GridView>(screen, view);
            return string.Join(" ", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, field)));
        }
        private TreeListNode Monday(object classes)
        {
            return Ui.Get<TreeList>(classes, "treeListMon").Nodes.Single(n => Equals(n.GetValue("Name"), tag));
        }
        private void Clean(FormMain main)
        {
            // The multi-table DELETE through the LEFT JOINs removes the clients and schedules of
            // tagged classes before the classes are deleted. Movements are deleted before the
            // visitors they refer to.
            Sql(main, "DELETE FROM VisitorMovements WHERE Info LIKE @p0; DELETE u, s FROM SportClasses c LEFT JOIN SportClassClients u ON u.ClassId = c.BD_ID LEFT JOIN SportClassSchedules s"
                + " ON s.ClassId = c.BD_ID WHERE c.Name LIKE @p0; DELETE FROM Visitors WHERE Name LIKE @p0; DELETE FROM Devices WHERE Name LIKE @p0;"
                + " DELETE FROM SportClasses WHERE Name LIKE @p0; DELETE FROM SportTimeLines WHERE Name LIKE @p0", tag + "%");
            main.Close();
        }

        [Fact]
        public void Dashboard_lists_the_movements_of_the_device_between_the_dates()
        {
            FormMain main = Ui.Main();
            try
            {
                int device = Sql(main, "INSERT INTO Devices (Name) VALUES (@p0)", tag), visitor = Sql(main, "INSERT INTO Visitors (Number, Name) VALUES (1, @p0)", tag);
                // Each entry is a month-day text and an info suffix. For example, '03-06 after' is
                // stored on 2024-03-06 at 12:00 with Info set to the tag followed by 'after'. The
                // 'device' entry is stored with device 0.
                foreach (string move in new[] { "03-01 in", "03-05 in", "02-29 before", "03-06 after", "03-02 device" })
                    main.AccessTrack.InsertVisitorMovement(visitor, move.EndsWith("device") ? 0 : device, DateTime.Parse("2024-" + move.Substring(0, 5) + " 12:00"), 1, tag + move.Substring(6));
                var dashboard = Ui.Open<SportDashboard>(main, "barButtonItemSportDashboard");
                Assert.NotNull(Ui.Get<DevExpress.XtraGrid.GridControl>(dashboard, "gridControlClasses").DataSource);
                Ui.Get<LookUpEdit>(dashboard, "lookUpEditDevices").EditValue = device;
                Ui.Get<DateEdit>(dashboard, "dateEditStartDate").DateTime = new DateTime(2024, 3, 1);
                Ui.Get<DateEdit>(dashboard, "dateEditEndDate").DateTime = new DateTime(2024, 3, 5);
                Ui.Click(dashboard, "simpleButtonRefresh");
                // In 1 to 5 March on this device, only 03-01 and 03-05 qualify. 02-29 and 03-06
                // are outside the range, and 03-02 is on device 0. The noon move on the end date
                // is included.
                Assert.Equal($"{tag}in {tag}in", Column(dashboard, "gridViewSportList", "Info"));
            }
            finally { Clean(main); }
        }

        [Fact]
        public void Class_saved_with_a_Monday_time_line_is_read_back_with_it()
        {
            FormMain main = Ui.Main();
            try
            {
                // line is the new time line's id, which the saved Monday schedule must reference.
                int line = Sql(main, "INSERT INTO SportTimeLines (Name, BeginTime, EndTime) VALUES (@p0, '09:00', '10:00')", tag);
                var classes = Ui.Open<SportTeamClasses>(main, "barButtonItemSportClasses");
                Ui.Get<TextEdit>(classes, "textEditName").Text = tag;
                Monday(classes).Checked = true;
                Ui.Get<PopupContainerEdit>(classes, "popupContainerEditMon").ClosePopup();
                Ui.Answer(DialogResult.OK, () => Ui.Click(classes, "simpleButtonSave"));
                // The saved class must link to this time line exactly once, on Monday.
                Assert.Equal(1, Sql(main, "SELECT COUNT(*) FROM SportClassSchedules s JOIN SportClasses c ON c.BD_ID = s.ClassId WHERE c.Name = @p0 AND s.Day = 'Monday' AND s.TimeLineId = @p1", tag, line));
                classes = Ui.Open<SportTeamClasses>(main, "barButtonItemSportClasses");
                // Index 1 plus the class name loads the saved class. Its single list entry ends
                // with the time range and the tag, and reopening the Monday popup must show the
                // node checked again.
                Ui.Get<RadioGroup>(classes, "radioGroupAction").SelectedIndex = 1;
                Ui.Get<LookUpEdit>(classes, "lookUpEditSportTeamClasses").Text = tag;
                Assert.EndsWith(" 09:00 - 10:00  " + tag, (string)Ui.Get<ListBox>(classes, "schedulerControl1").Items.Cast<object>().Single());
                Ui.Call(classes, "popupContainerEditMon_Popup", null, EventArgs.Empty);
                Assert.True(Monday(classes).Checked);
            }
            finally { Clean(main); }
        }

        [Fact]
        public void Clients_of_a_class_are_listed_while_enrolled_on_the_date()
        {
            FormMain main = Ui.Main();
            try
            {
                int course = Sql(main, "INSERT INTO SportClasses (Name, MaxUsers) VALUES (@p0, 9)", tag);
                int ana = Sql(main, "INSERT INTO Visitors (Number, Name) VALUES (1, @p0)", tag + "Ana"), rui = Sql(main, "INSERT INTO Visitors (Number, Name) VALUES (2, @p0)", tag + "Rui");
                // The first visitor has no end date, and the second visitor's enrolment ends on 31
                // January 2024.
                Sql(main, "INSERT INTO SportClassClients (ClassId, VisitorId, EndDate) VALUES (@p0, @p1, NULL), (@p0, @p2, '2024-01-31')", course, ana, rui);
                var screen = Ui.Open<SportReportClassesClients>(main, "barButtonItemSportClassesClients");
                Ui.Get<LookUpEdit>(screen, "lookUpEditClasses").EditValue = course;
                // Before any refresh, only the visitor without an end date is listed, with
                // MaxUsers 9 and Users 2, the two enrolled clients.
                Assert.Equal($"{tag}Ana 9 2", string.Join(" ", new[] { "Name", "MaxUsers", "Users" }.Select(f => Column(screen, "gridViewSportList", f))));
                // On 1 January 2024 the second enrolment has not yet ended, so both visitors are
                // listed after the refresh.
                Ui.Get<DateEdit>(screen, "dateEdit").DateTime = new DateTime(2024, 1, 1);
                Ui.Click(screen, "simpleButtonRefresh");
                Assert.Equal($"{tag}Ana {tag}Rui", Column(screen, "gridViewSportList", "Name"));
            }
            finally { Clean(main); }
        }
    }
}
