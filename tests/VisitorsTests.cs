using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests;

public class VisitorsTests
{
    /// <summary>
    /// Computed once for the type, so every test in a run shares it; names end with it, which is
    /// what Clean's "%" + Tag patterns match.
    /// </summary>
    private static readonly string Tag = "T" + DateTime.Now.Ticks % 1000000;
    private static object Sql(FormMain main, string sql, params object[] values)
    {
        return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql, values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
    }
    /// <summary>
    /// The location is looked up by name plus Tag; when no such location exists the subquery yields
    /// NULL. The id comes from the trailing SELECT.
    /// </summary>
    private static int Visitor(FormMain main, string name, string location, int entries, object from, object to, bool master)
    {
        return Convert.ToInt32(Sql(main, "INSERT INTO Visitors (Number, Name, LocationId, Entries, RequisitionDate, ExpiringDate, Master) VALUES (1, @p0, (SELECT Id FROM Locations WHERE Name = @p1), @p2, @p3, @p4, @p5); SELECT LAST_INSERT_ID()",
            name + Tag, location + Tag, entries, from, to, master));
    }
    private static void Clean(FormMain main)
    {
        // Movements are removed before the visitors because their subquery finds the visitors by
        // name.
        Sql(main, "DELETE FROM VisitorMovements WHERE VisitorId IN (SELECT Id FROM Visitors WHERE Name LIKE @p0)", "%" + Tag);
        foreach (string table in new[] { "Visitors", "Locations", "Devices", "Reports" })
            Sql(main, "DELETE FROM " + table + " WHERE Name LIKE @p0", "%" + Tag);
        // Closing the main window here means each test's finally needs only this call.
        main.Close();
    }
    /// <summary>
    /// Refreshes, then pumps window messages until the progress bar hides, and returns the grid as
    /// "Name=Balance" pairs in row order with Tag stripped, such as "Rui=4 Ana=8".
    /// </summary>
    private static string Balances(ShowVisitorsBalance screen)
    {
        Ui.Click(screen, "simpleButtonRefreshData");
        while (Ui.Get<ProgressBar>(screen, "progressBar").Visible)
            Application.DoEvents();
        var view = Ui.Get<GridView>(screen, "gridView1");
        return string.Join(" ", Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "Name") + "=" + view.GetRowCellValue(i, "Balance"))).Replace(Tag, "");
    }

    [Fact]
    public void Balance_counts_the_entries_used_in_the_requisition_time()
    {
        var main = Ui.Main();
        try
        {
            // L is a top location and S its child, so picking L below also brings in Rui, who is
            // at S.
            Sql(main, "INSERT INTO Locations (Name) VALUES (@p0); INSERT INTO Locations (ParentId, Name) SELECT Id, @p1 FROM Locations WHERE Name = @p0", "L" + Tag, "S" + Tag);
            int ana = Visitor(main, "Ana", "L", 10, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), true);
            int rui = Visitor(main, "Rui", "S", 5, DBNull.Value, DBNull.Value, false);
            // Each entry is a date, a digit passed as the fourth argument, and an R for Rui.
            // Expected: Ana's 10 less her two type-1 movements inside 2024 gives 8, since
            // 2023-12-31 and 2025-01-01 fall outside and the type-2 one is not subtracted; Rui has
            // no dates, so 5 less 1 gives 4.
            foreach (string move in new[] { "2024-02-01 1", "2024-12-30 1", "2023-12-31 1", "2025-01-01 1", "2024-03-01 2", "2030-01-01 1R" })
                main.AccessTrack.InsertVisitorMovement(move.EndsWith("R") ? rui : ana, 0, DateTime.Parse(move.Substring(0, 10)), move[11] - '0', "");
            var screen = Ui.Open<ShowVisitorsBalance>(main, "barButtonItemVisitorsBalance");
            var tree = Ui.Get<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
            tree.FocusedNode = tree.GetNodeList().Single(n => (string)n.GetValue("Name") == "L" + Tag);
            // Space on the focused node selects it through the screen's own key handler.
            Ui.Call(screen, "treeList1_KeyDown", null, new KeyEventArgs(Keys.Space));
            Ui.Get<PopupContainerEdit>(screen, "popupContainerEditVisitors").ClosePopup();
            Assert.Equal("Rui=4 Ana=8", Balances(screen));
            // With only masters, Rui, who is not one, drops out.
            Ui.Get<CheckEdit>(screen, "checkEditOnlyMaster").Checked = true;
            Assert.Equal("Ana=8", Balances(screen));
        }
        finally { Clean(main); }
    }

    [Fact]
    public void Movement_is_stored_on_checked_devices_not_without_one()
    {
        var main = Ui.Main();
        try
        {
            int device = Convert.ToInt32(Sql(main, "INSERT INTO Devices (Name) VALUES (@p0); SELECT LAST_INSERT_ID()", Tag));
            // An empty location gives just Tag as its name, which no location has, so Eva has no
            // location.
            int eva = Visitor(main, "Eva", "", 0, DBNull.Value, DBNull.Value, false);
            var add = new VisitorsAddMoviment(main.AccessTrack);
            // The row filter narrows all visitors to Eva's single row before handing the table to
            // the form.
            add.setVisitors(new DataView(main.AccessTrack.ReadVisitors(), "Id = " + eva, "", DataViewRowState.CurrentRows).ToTable());
            Ui.Get<DateEdit>(add, "dateEditDate").EditValue = new DateTime(2024, 5, 6);
            Ui.Get<TimeEdit>(add, "timeEdit").Time = new TimeSpan(9, 30, 0);
            Ui.Get<LookUpEdit>(add, "lookUpEditMovType").EditValue = 2;
            Ui.Get<TextEdit>(add, "textBoxJust").Text = Tag;
            var devices = Ui.Get<CheckedComboBoxEdit>(add, "checkedComboBoxEditDevices");
            // Joins the dialog texts with the count of matching rows, so "0" means no dialog and
            // no row, and a match ending in "1" means a dialog and one stored row.
            Func<string> addMovement = () => string.Join("", Ui.Answer(DialogResult.OK, () => Ui.Click(add, "simpleButtonAddMoviment")))
                + Sql(main, "SELECT COUNT(*) FROM VisitorMovements WHERE VisitorId = @p0 AND DeviceId = @p1 AND MovementType = 2 AND Info = @p2 AND MovementDate = @p3", eva, device, Tag, new DateTime(2024, 5, 6, 9, 30, 0));
            Assert.Equal("0", addMovement());
            // With no device checked, the devices box must turn red.
            Assert.Equal(System.Drawing.Color.Red, devices.Properties.Appearance.ForeColor);
            devices.Properties.Items.Cast<CheckedListBoxItem>().Single(i => Equals(i.Value, device)).CheckState = CheckState.Checked;
            Assert.Matches("1 visitante.*1$", addMovement());
        }
        finally { Clean(main); }
    }

    [Fact]
    public void Designer_stores_the_report_on_Save_and_restores_its_layout()
    {
        var main = Ui.Main();
        try
        {
            Sql(main, "INSERT INTO Reports (Name, Layout) VALUES (@p0, 'A')", Tag);
            var report = Ui.Get<CheckedComboBoxEdit>(Ui.Open<ShowVisitorsBalance>(main, "barButtonItemVisitorsBalance"), "checkedComboBoxEditReports")
                .Properties.Items.Cast<CheckedListBoxItem>().Single(i => Equals(i.Value, Tag));
            // True means the clicked toolbar commands closed the designer by themselves.
            Assert.True(Design(report, (form, fonts) =>
            {
                fonts.Dock = DockingStyle.Right; fonts.Width = 260;
                form.DesignPanel.Controls["layout"].Text = "B";
                foreach (ToolStripItem command in form.DesignPanel.Controls.OfType<ToolStrip>().Single().Items)
                    command.PerformClick();
            }));
            string seen = null;
            // Reopening the designer must show the saved layout text and the Fonts panel docked
            // right at width 260.
            Design(report, (form, fonts) => seen = form.DesignPanel.Controls["layout"].Text + " " + fonts.Dock + " " + fonts.Width);
            Assert.Equal("B Right 260", seen);
        }
        finally { Clean(main); }
    }

    /// <summary>
    /// Checking the report opens a CustomDesignForm; a 100 ms timer finds it, stops, runs act with
    /// the Fonts dock panel, and closes the form unless act did. own is read after CheckState is
    /// set, so the test relies on the designer running within that call.
    /// </summary>
    private static bool Design(CheckedListBoxItem report, Action<CustomDesignForm, DockPanel> act)
    {
        bool closed = false, own = false;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.OfType<CustomDesignForm>().FirstOrDefault();
            if (form == null) return;
            // Stopping first keeps later ticks from running act again while it is still busy.
            timer.Stop();
            form.FormClosing += (o, a) => closed = true;
            act(form, form.DesignDockManager.Panels.Single(p => p.Text == "Fonts"));
            // own records whether act closed the form; otherwise it is closed here so the call can
            // return.
            if (!(own = closed)) form.Close();
        };
        timer.Start();
        report.CheckState = CheckState.Checked;
        return own;
    }
}
