/*
 * Tests the temperature dashboard and the manual people-counter panel against marked rows. tag is
 * ten hex digits, new for each test instance. Device inserts a device whose name and address are
 * the computer text followed by the tag, with IndependentCounters 1, and returns the Id it finds
 * by that address. Sql binds values as @p0, @p1 and so on, and returns the first column of the
 * first row. Each test's finally block deletes its dependent rows before the devices and closes
 * the main form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class TemperatureTests
    {
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
        private static object Sql(FormMain main, string sql, params object[] values)
        {
            return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql, values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
        }
        private int Device(FormMain main, string computer)
        {
            Sql(main, "INSERT INTO Devices (Name, Computer, Address, IndependentCounters) VALUES (@p0, @p1, @p0, 1)", computer + tag, computer);
            return (int)Sql(main, "SELECT Id FROM Devices WHERE Address = @p0", computer + tag);
        }

        [Fact]
        public void Dashboard_counts_normal_and_elevated_readings_of_the_days_chosen()
        {
            FormMain main = Ui.Main();
            int number = new Random().Next(10000000, 99999999), device = Device(main, "T");
            try
            {
                string employee = main.AccessTrack.InsertEmployee(number, tag, "", null, null);
                var png = new System.IO.MemoryStream();
                // A 2-by-2 bitmap saved as PNG gives image bytes that the grid row must return
                // unchanged.
                new System.Drawing.Bitmap(2, 2).Save(png, System.Drawing.Imaging.ImageFormat.Png);
                int[] readings = { 36500, 37560, 38100, 36000 };
                // Readings 0 to 2 are stored 3, 2 and 1 minutes ago. Reading 3 is stored 14400
                // minutes, or ten days, ago, which puts it outside the default view.
                for (int i = 0; i < 4; i++)
                    Sql(main, "INSERT INTO TemperatureRecords (EmployeeId, DeviceId, Date, Temperature, Image) VALUES (@p0, @p1, @p2, @p3, @p4)",
                        employee, device, DateTime.Now.AddMinutes(i < 3 ? i - 3 : -14400), readings[i], png.ToArray());
                DashboardTemperature dashboard = Ui.Open<DashboardTemperature>(main, "barButtonItemDashboardTemperature");
                Ui.Click(dashboard, "simpleButtonRefresh");
                var view = Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(dashboard, "gridViewDashboardTemperature");
                // The three recent readings split into one normal and two elevated. The chart data
                // must be exactly the middle two values, 37560 and 38100.
                Assert.Equal(new[] { "1", "2" }, new[] { "Normal", "Elevated" }.Select(t => Ui.Get<DevExpress.XtraLayout.EmptySpaceItem>(dashboard, "emptySpaceItemTotal" + t).Text));
                Assert.Equal(readings.Skip(1).Take(2), (int[])Ui.Get<DevExpress.XtraCharts.ChartControl>(dashboard, "chartControlElevatedTemperature").DataSource);
                // Row 0 must hold the employee number, the name (the tag), the device name T plus
                // the tag, and the PNG bytes written above.
                Assert.Equal(new object[] { number, tag, "T" + tag, png.ToArray() }, new[] { "Number", "Name", "Device", "Image" }.Select(f => view.GetRowCellValue(0, f)));

                // EditValue 0 widens the filter so that the ten-day-old reading is included,
                // giving four rows.
                Ui.Get<RadioGroup>(dashboard, "radioGroupFiltrer").EditValue = 0;
                Assert.Equal(4, view.RowCount);
            }
            finally
            {
                Sql(main, "DELETE FROM TemperatureRecords WHERE DeviceId = @p0", device);
                Sql(main, "DELETE FROM Employees WHERE Number = @p0", number);
                Sql(main, "DELETE FROM Devices WHERE Id = @p0", device);
                main.Close();
            }
        }

        [Fact]
        public void Manual_counts_stored_for_a_device_of_this_computer_and_one_group_not_without_device()
        {
            FormMain main = Ui.Main();
            // One device is named after this computer and the other after OTHER. The panel must
            // list only the first.
            int device = Device(main, Environment.MachineName), other = Device(main, "OTHER");
            // open clicks the people-counter bar item and fetches the panel again, so each call
            // reopens it.
            Func<PanelAddCountPeopleManualValues> open = () =>
            {
                Ui.Get<DevExpress.XtraBars.BarItem>(main, "barButtonItemPeopleCounter").PerformClick();
                return Ui.Get<PanelAddCountPeopleManualValues>(main, "panelAddCountPeopleManualValues");
            };
            try
            {
                Sql(main, "INSERT INTO Groups (Name) VALUES (@p0), (@p1)", "G1" + tag, "G2" + tag);
                int group = (int)Sql(main, "SELECT Id FROM Groups WHERE Name = @p0", "G2" + tag);
                PanelAddCountPeopleManualValues panel = open();
                var dock = main.dockPanelAddCountPeopleManualValues2;
                LookUpEdit devices = Ui.Get<LookUpEdit>(panel, "lookUpEditDevices");
                var ids = Enumerable.Range(0, devices.Properties.GetDataSourceRowCount()).Select(i => devices.Properties.GetDataSourceValue("Id", i));
                Assert.True(ids.Contains(device) && !ids.Contains(other) && dock.Visible);
                devices.EditValue = device;
                CheckedListBoxControl groups = Ui.Get<CheckedListBoxControl>(panel, "checkedListBoxControlGroups");
                // Selecting G1 and then G2 leaves G2 selected, and the stored row must carry G2's
                // id as GroupId.
                foreach (string name in new[] { "G1", "G2" })
                    groups.SelectedIndex = Enumerable.Range(0, groups.Items.Count).Single(i => groups.Items[i].Description == name + tag);
                Ui.Get<SpinEdit>(panel, "spinEditnumberEntries").Text = "12";
                Ui.Get<SpinEdit>(panel, "spinEditnumberExits").Text = "5";
                // A successful add shows exactly one dialog and then hides the dock.
                Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Click(panel, "simpleButtonAdd")));
                Assert.False(dock.Visible);
                string stored = "SELECT COUNT(*) FROM PeopleCounterValues WHERE DeviceId = @p0";
                Assert.Equal(1, Sql(main, stored + " AND GroupId = @p1 AND Entries = 12 AND Exits = 5", device, group));

                panel = open();
                Ui.Get<LookUpEdit>(panel, "lookUpEditDevices").EditValue = null;
                // With no device chosen, no dialog appears and no row is stored, so the device's
                // count stays at 1.
                Assert.Empty(Ui.Answer(DialogResult.OK, () => Ui.Click(panel, "simpleButtonAdd")));
                Assert.Equal(1, Sql(main, stored, device));
            }
            finally
            {
                Sql(main, "DELETE FROM PeopleCounterValues WHERE DeviceId = @p0", device);
                Sql(main, "DELETE FROM Devices WHERE Id IN (@p0, @p1)", device, other);
                Sql(main, "DELETE FROM Groups WHERE Name LIKE @p0", "%" + tag);
                main.Close();
            }
        }
    }
}
