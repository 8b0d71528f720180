/*
 * Drives the users admin screen of a shown main window against the configured database, with a
 * fresh tag per test that prefixes every username, department, device and employee it creates.
 * Rows are seeded and checked through direct scalar SQL, while the screen is filled, clicked and
 * answered through Ui. The first test follows one user through save, listing, reload, edit, report
 * and delete; the second checks that three kinds of bad input are refused. Each finally block
 * deletes the tagged rows and closes the window.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class UsersTests
    {
        private static object Sql(FormMain main, string sql, params object[] values)
        {
            return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql,
                values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
        }
        private static TextEdit Edit(Control screen, string name) { return Ui.Get<TextEdit>(screen, name); }
        /// <summary>
        /// The name is derived as "Nome " plus the username, and permission 1 is always chosen, so
        /// callers only vary the fields under test.
        /// </summary>
        private static void Fill(UsersAdmin screen, string username, string email, string password, string confirmation)
        {
            Edit(screen, "textEditUsername").Text = username;
            Edit(screen, "textEditName").Text = "Nome " + username;
            Edit(screen, "textEditEmail").Text = email;
            Edit(screen, "textEditPassword1").Text = password;
            Edit(screen, "textEditPassword2").Text = confirmation;
            Ui.Get<LookUpEdit>(screen, "lookUpEditPermissions").EditValue = 1;
        }
        /// <summary>
        /// Link rows go first because their subqueries find users by username and would match
        /// nothing once the users are gone; users and departments match the tag as a prefix,
        /// devices and employees only exactly.
        /// </summary>
        private static void Remove(FormMain main, string tag)
        {
            Sql(main, "DELETE FROM UserDepartments WHERE UserId IN (SELECT Id FROM Users WHERE Username LIKE @p0)", tag + "%");
            Sql(main, "DELETE FROM UserDevices WHERE UserId IN (SELECT Id FROM Users WHERE Username LIKE @p0)", tag + "%");
            Sql(main, "DELETE FROM Users WHERE Username LIKE @p0", tag + "%");
            Sql(main, "DELETE FROM Departments WHERE Name LIKE @p0", tag + "%");
            Sql(main, "DELETE FROM Devices WHERE Name = @p0", tag);
            Sql(main, "DELETE FROM Employees WHERE Name = @p0", tag);
        }

        [Fact]
        public void A_user_saved_with_an_employee_departments_and_a_device_is_listed_loads_back_is_reported_and_deleted()
        {
            FormMain main = Ui.Main();
            // "U" plus ten hex digits of a new Guid gives an 11-character tag that another run is
            // unlikely to reuse.
            string tag = "U" + Guid.NewGuid().ToString("N").Substring(0, 10);
            try
            {
                Sql(main, "INSERT INTO Departments (Name) VALUES (@p0), (@p1), (@p2)", tag + "a", tag + "b", tag + "c");
                Sql(main, "INSERT INTO Devices (Name) VALUES (@p0)", tag);
                object device = Sql(main, "SELECT Id FROM Devices WHERE Name = @p0", tag);
                // An eight-digit number from 10000000 to 99999999 is drawn at random; the returned
                // id string is what the employees lookup is set to below.
                string employee = main.AccessTrack.InsertEmployee(new Random().Next(10000000, 99999999), tag, "", null, null);
                Sql(main, "UPDATE Employees SET Email = 'e@x.pt', Phone = '912' WHERE Id = @p0", employee);
                UsersAdmin screen = Ui.Open<UsersAdmin>(main, "barButtonItemUsers");
                Fill(screen, tag, "", "segredo", "segredo");
                // Choosing the employee replaces the "Nome " name from Fill with the employee's
                // name and copies the email and phone set above, which the next line asserts.
                Ui.Get<LookUpEdit>(screen, "lookUpEditEmployees").EditValue = employee;
                Assert.Equal(new[] { tag, "e@x.pt", "912" }, new[] { "textEditName", "textEditEmail", "textEditPhone" }.Select(n => Edit(screen, n).Text));
                var tree = Ui.Get<DevExpress.XtraTreeList.TreeList>(screen, "treeList1");
                // Only departments a and c are toggled, so b stays out: two link rows are expected
                // and the popup later reads "a, c".
                foreach (string name in new[] { tag + "a", tag + "c" })
                    Ui.Call(screen, "ToggleNodeState", tree.GetNodeList().Single(n => (string)n.GetValue("Name") == name));
                Ui.Call(screen, "popupContainerEdit1_Closed", null, null);
                Ui.Get<CheckedComboBoxEdit>(screen, "checkedComboBoxEditDevices").SetEditValue(device);
                // An empty list means saving opened no modal dialog at all.
                Assert.Empty(Ui.Answer(DialogResult.OK, () => Ui.Click(screen, "simpleButtonSave")));
                string hash = (string)Sql(main, "SELECT Password FROM Users WHERE Username = @p0", tag);
                // The stored password must not contain the typed text, so it is kept in some other
                // form.
                Assert.DoesNotContain("segredo", hash);
                Assert.Equal(2, Sql(main, "SELECT COUNT(*) FROM UserDepartments d JOIN Users u ON u.Id = d.UserId WHERE u.Username = @p0", tag));

                GridView view = Ui.Get<GridView>(screen, "gridView1");
                // The row is found by username, and Single fails if it is listed twice or not at
                // all.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => (string)view.GetRowCellValue(i, "Username") == tag);
                Ui.Call(screen, "gridView1_Click", null, EventArgs.Empty);
                Assert.Equal("e@x.pt", Edit(screen, "textEditEmail").Text);
                Assert.Equal(tag + "a, " + tag + "c", Ui.Get<PopupContainerEdit>(screen, "popupContainerEdit1").Text);
                Assert.Equal(device.ToString(), Ui.Get<CheckedComboBoxEdit>(screen, "checkedComboBoxEditDevices").EditValue);
                Edit(screen, "textEditPhone").Text = "913";
                Ui.Click(screen, "simpleButtonSave");
                // Saving again with only the phone changed must leave the stored password exactly
                // as it was.
                Assert.Equal(hash, Sql(main, "SELECT Password FROM Users WHERE Phone = '913' AND Username = @p0", tag));

                // The report must show exactly one dialog, and its text must contain the tag.
                Assert.Contains(tag, Ui.Answer(DialogResult.OK, () => Ui.Click(screen, "btnGenReport")).Single());
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => (string)view.GetRowCellValue(i, "Username") == tag);
                // Deleting asks once, with the tag in its text; answering Yes lets the delete go
                // ahead.
                Assert.Contains(tag, Ui.Answer(DialogResult.Yes, () => Ui.Click(screen, "simpleButtonDel")).Single());
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM Users WHERE Username = @p0", tag));
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM UserDevices WHERE DeviceId = @p0", device));
            }
            finally { Remove(main, tag); main.Close(); }
        }

        [Fact]
        public void Save_refuses_mismatched_passwords_a_malformed_email_and_a_missing_password()
        {
            FormMain main = Ui.Main();
            string tag = "U" + Guid.NewGuid().ToString("N").Substring(0, 10);
            try
            {
                UsersAdmin screen = Ui.Open<UsersAdmin>(main, "barButtonItemUsers");
                var errors = Ui.Get<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(screen, "dxErrorProvider1");
                // Each case gives email, password, confirmation and the one editor expected to be
                // flagged, for example "a@b" with matching passwords flags only textEditEmail.
                foreach (var bad in new[] { new[] { "a@b.pt", "um", "dois", "textEditPassword2" }, new[] { "a@b", "um", "um", "textEditEmail" }, new[] { "a@b.pt", "", "", "textEditPassword1" } })
                {
                    Fill(screen, tag, bad[0], bad[1], bad[2]);
                    // Every refused save must show exactly one dialog.
                    Assert.Single(Ui.Answer(DialogResult.OK, () => Ui.Click(screen, "simpleButtonSave")));
                    // Comparing against a one-element array demands that no other editor carries
                    // an error at the same time.
                    Assert.Equal(new[] { bad[3] }, new[] { "textEditUsername", "textEditEmail", "textEditPassword1", "textEditPassword2" }.Where(n => errors.GetError(Edit(screen, n)) != ""));
                }
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM Users WHERE Username = @p0", tag));
            }
            finally { Remove(main, tag); main.Close(); }
        }
    }
}
