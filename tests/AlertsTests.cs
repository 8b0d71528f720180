/*
 * Runs the alert screens end to end against the database. Each test seeds a department of two
 * employees, drives the list and detail screens through their named controls, and checks the
 * outcome both on screen and with direct SQL. The finally block always deletes the seeded and
 * saved rows and closes the main form, even after a failed assertion. Every inserted name ends
 * with the tag, so lookups and the cleanup's LIKE patterns touch only that test's rows. xUnit
 * builds a new instance for each test, so each test gets its own tag.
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
    public class AlertsTests
    {
        /// <summary>
        /// Ten hex characters of a new GUID, appended to each name the test inserts or saves.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 10);

        private static object Sql(FormMain main, string sql, params object[] values)
        {
            return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql,
                values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
        }

        /// <summary>A department of two employees, Ana and Rui; returns the department's id.</summary>
        private int Department(FormMain main)
        {
            Sql(main, "INSERT INTO Departments (Name) VALUES (@p0)", "Dep " + tag);
            // The insert returns no id, so the department is found again by its tagged name.
            int id = Convert.ToInt32(Sql(main, "SELECT Id FROM Departments WHERE Name = @p0", "Dep " + tag));
            // The second employee gets the next number, e.g. 12345678 then 12345679, so the two
            // never share one.
            int number = new Random().Next(10000000, 99999999);
            foreach (string name in new[] { "Ana ", "Rui " })
                Sql(main, "INSERT INTO Employees (Id, Number, Name, DepartmentId) VALUES (@p0, @p1, @p2, @p3)", Guid.NewGuid().ToString(), number++, name + tag, id);
            return id;
        }

        private void Clean(FormMain main)
        {
            Sql(main, "DELETE FROM Alerts WHERE Name LIKE @p0", "%" + tag);
            Sql(main, "DELETE FROM Employees WHERE Name LIKE @p0", "%" + tag);
            Sql(main, "DELETE FROM Departments WHERE Name LIKE @p0", "%" + tag);
            main.Close();
        }

        private static DetailAlerts New(FormMain main, ShowAlerts list)
        {
            Ui.Click(list, "simpleButtonNew");
            DetailAlerts detail = Ui.Get<DetailAlerts>(main, "detailAlerts");
            // The detail screen must have replaced the list as the first control of mainPanel.
            Assert.Same(detail, Ui.Get<Control>(main, "mainPanel").Controls[0]);
            return detail;
        }

        /// <summary>Presses Space on a node of the recipients' tree, as the user checks it.</summary>
        private static TreeListNode Space(DetailAlerts detail, object id)
        {
            TreeList tree = Ui.Get<TreeList>(detail, "treeList1");
            // Single throws unless exactly one node has that Id; Equals also compares types, so an
            // int department id never matches an employee's string id.
            tree.FocusedNode = tree.GetNodeList().Single(n => Equals(n.GetValue("Id"), id));
            // The key handler is called directly by name, with the node focused just before.
            Ui.Call(detail, "treeList1_KeyDown", tree, new KeyEventArgs(Keys.Space));
            return tree.FocusedNode;
        }

        private static string Text(Control screen, string name) { return Ui.Get<BaseEdit>(screen, name).Text; }

        [Fact]
        public void An_alert_saved_with_a_department_and_an_SMS_number_is_found_reopened_with_them_and_deleted()
        {
            FormMain main = Ui.Main();
            try
            {
                int department = Department(main);
                ShowAlerts list = Ui.Open<ShowAlerts>(main, "barButtonItemAlerts");
                DetailAlerts detail = New(main, list);
                Ui.Get<TextEdit>(detail, "textEditName").Text = "Alerta " + tag;
                Ui.Get<LookUpEdit>(detail, "lookUpEditType").EditValue = "Atraso";
                // Checking the department is expected to take in both employees, as the reopened
                // alert later lists Ana and Rui.
                Space(detail, department);
                Ui.Get<TextEdit>(detail, "textEditSSpecificSMS").Text = "912345678";
                Ui.Click(detail, "simpleButtonSave");

                // After saving, the list is shown again, nested one level inside mainPanel.
                Assert.Same(list, Ui.Get<Control>(main, "mainPanel").Controls[0].Controls[0]);
                GridView grid = Ui.Get<GridView>(list, "gridViewAlerts");
                Ui.Get<TextEdit>(list, "textEditName").Text = "Outro " + tag;
                Ui.Click(list, "simpleButtonConsult");
                Assert.Equal(0, grid.RowCount);
                // The search ignores case: "ALERTA" finds the row saved as "Alerta", while "Outro"
                // finds none.
                Ui.Get<TextEdit>(list, "textEditName").Text = "ALERTA " + tag;
                Ui.Click(list, "simpleButtonConsult");
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("Alerta " + tag, grid.GetRowCellValue(0, "Name"));

                grid.FocusedRowHandle = 0;
                Ui.Click(list, "simpleButtonUpdate");
                Assert.Equal("Alerta " + tag, Text(detail, "textEditName"));
                Assert.Equal("912345678", Text(detail, "textEditSSpecificSMS"));
                // Recipients are shown joined by a comma and a space, Ana before Rui.
                Assert.Equal("Ana " + tag + ", Rui " + tag, Text(detail, "popupContainerEditEmployees"));
                Assert.Equal(CheckState.Checked, Ui.Get<TreeList>(detail, "treeList1").GetNodeList().Single(n => Equals(n.GetValue("Id"), department)).CheckState);
                Ui.Click(detail, "simpleButtonClose");

                // The deletion is confirmed with Yes; the one message shown must mention
                // "eliminar".
                Assert.Contains("eliminar", Ui.Answer(DialogResult.Yes, () => Ui.Click(list, "simpleButtonDelete")).Single());
                Assert.Equal(0, grid.RowCount);
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM Alerts WHERE Name = @p0", "Alerta " + tag));
            }
            finally { Clean(main); }
        }

        [Fact]
        public void A_blank_name_is_refused_and_an_employee_unchecked_leaves_the_other_as_recipient()
        {
            FormMain main = Ui.Main();
            try
            {
                int department = Department(main);
                ShowAlerts list = Ui.Open<ShowAlerts>(main, "barButtonItemAlerts");
                DetailAlerts detail = New(main, list);
                Ui.Get<LookUpEdit>(detail, "lookUpEditType").EditValue = "Aviso";
                Ui.Get<TextEdit>(detail, "textEditSubjectEmployee").Text = "Assunto " + tag;
                // Nodes[0] is taken as Ana, the department's first child; unchecking her leaves
                // the department half checked.
                TreeListNode ana = Space(detail, department).Nodes[0];
                Space(detail, ana.GetValue("Id"));
                Assert.Equal(CheckState.Indeterminate, ana.ParentNode.CheckState);

                // A name of only spaces counts as blank: the error provider gets a message and no
                // alert with this subject is stored.
                Ui.Get<TextEdit>(detail, "textEditName").Text = "  ";
                Ui.Click(detail, "simpleButtonSave");
                Assert.NotEmpty(Ui.Get<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(detail, "dxErrorProvider1").GetError(Ui.Get<Control>(detail, "textEditName")));
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM Alerts WHERE SubjectEmployee = @p0", "Assunto " + tag));

                Ui.Get<TextEdit>(detail, "textEditName").Text = "Alerta " + tag;
                Ui.Click(detail, "simpleButtonSave");
                // Only Rui, still checked, should be stored in the alert's Employees column,
                // compared with his id as read from Employees.
                Assert.Equal(Sql(main, "SELECT Id FROM Employees WHERE Name = @p0", "Rui " + tag),
                    Sql(main, "SELECT Employees FROM Alerts WHERE SubjectEmployee = @p0", "Assunto " + tag));
            }
            finally { Clean(main); }
        }
    }
}
