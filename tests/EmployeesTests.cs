/*
 * Exercises the employee screens against the database: quick add reading cards from the reader
 * file, the employee list with its inactive and department filters, and the dashboard that shows
 * the employee of a card. Random card values and numbers keep runs apart, and each test creates
 * its own reader device or department and removes them, with the employees named after them, in
 * finally. Sql binds its values as @p0, @p1 and so on, in the order given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class EmployeesTests
    {
        private static readonly Random random = new Random();
        /// <summary>
        /// Card draws from 0x10000000 up to int.MaxValue exclusive and prints eight upper-case hex
        /// digits, so values run from 10000000 to 7FFFFFFE; Number gives eight decimal digits.
        /// </summary>
        private static string Card() { return random.Next(0x10000000, int.MaxValue).ToString("X8"); }
        private static int Number() { return random.Next(10000000, 99999999); }
        private static object Sql(FormMain main, string sql, params object[] values)
        {
            return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql,
                values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
        }
        /// <summary>
        /// A card is presented by writing its text to the file named by the CardReaderFile setting;
        /// writing an empty string makes the read report no card.
        /// </summary>
        private static void Present(string card) { File.WriteAllText(Properties.Settings.Default.CardReaderFile, card); }
        private static int[] Listed(ShowEmployees list)
        {
            GridView view = Ui.Get<GridView>(list, "gridView1");
            // Reads the Number column of each row in grid order, so only rows the list currently
            // shows are returned.
            return Enumerable.Range(0, view.RowCount).Select(i => Convert.ToInt32(view.GetRowCellValue(i, "Number"))).ToArray();
        }
        private static void Remove(FormMain main, int number, string device)
        {
            // Cards are removed before the employees they refer to by EmployeeId; employees match
            // by number or by a name ending in the device or department text, which catches ones
            // created under another random number.
            Sql(main, "DELETE FROM Cards WHERE EmployeeId IN (SELECT Id FROM Employees WHERE Number = @p0)", number);
            Sql(main, "DELETE FROM Employees WHERE Number = @p0 OR Name LIKE @p1", number, "%" + device);
            Sql(main, "DELETE FROM Devices WHERE Address = @p0", device);
        }
        private static TextEdit Edit(Control screen, string name) { return Ui.Get<TextEdit>(screen, name); }
        private static System.Collections.Generic.List<string> Answer(Action action) { return Ui.Answer(DialogResult.OK, action); }
        private static string Reader(FormMain main)
        {
            // The reader is a device of CardReaderType on this machine, whose Name and Address are
            // both "USB-" plus a random card value, so test employees can carry it at the end of
            // their names.
            string reader = "USB-" + Card();
            Sql(main, "INSERT INTO Devices (Name, Type, Computer, Address) VALUES (@p0, @p1, @p2, @p0)", reader, AccessLogic.AccessTrack.CardReaderType, Environment.MachineName);
            return reader;
        }

        [Fact]
        public void Quick_add_reads_the_card_and_refuses_a_used_card_or_number_and_a_card_not_hexadecimal()
        {
            FormMain main = Ui.Main();
            string reader = Reader(main), card = Card();
            int number = Number();
            try
            {
                ShowEmployees list = Ui.Open<ShowEmployees>(main, "barButtonItemEmployees");
                Ui.Click(list, "simpleButtonQuickAdd");
                AddQuickEmployee quick = (AddQuickEmployee)Ui.Get<Control>(main, "panelDetailEditor").Controls[0];
                Ui.Get<LookUpEdit>(quick, "lookUpEditDevicesList").EditValue = reader;
                TextEdit cardEdit = Edit(quick, "textEditCardNumber");

                // With an empty reader file the read raises one message; with the card written,
                // the card field receives its text.
                Present("");
                Assert.Contains("Nenhum cartão", Answer(() => Ui.Click(quick, "simpleButtonReadCard")).Single());
                Present(card);
                Ui.Click(quick, "simpleButtonReadCard");
                Assert.Equal(card, cardEdit.Text);
                Edit(quick, "txtNumber").Text = number.ToString();
                Edit(quick, "txtName").Text = "Rita " + reader;
                // A complete add raises no message, empties the card field and links the card to
                // the number in Cards.
                Assert.Empty(Answer(() => Ui.Click(quick, "btnAddEmployee")));
                Assert.Equal("", cardEdit.Text);
                Assert.Equal(number, Sql(main, "SELECT e.Number FROM Cards c JOIN Employees e ON e.Id = c.EmployeeId WHERE c.CardNumber = @p0", card));

                Edit(quick, "txtName").Text = "Rui " + reader;
                Edit(quick, "txtNumber").Text = number.ToString();
                // The same number is refused first; with a new number, the card in lower case is
                // still refused as already used.
                Assert.Contains("número", Answer(() => Ui.Click(quick, "btnAddEmployee")).Single());
                Edit(quick, "txtNumber").Text = Number().ToString();
                cardEdit.Text = card.ToLower();
                Assert.Contains("cartão já está", Answer(() => Ui.Click(quick, "btnAddEmployee")).Single());
                // Each of these values raises one message on leaving the field and is cleared, so
                // nothing named Rui is ever stored.
                foreach (string bad in new[] { "12G4", "123456789", "FFFFFFFF" })
                {
                    cardEdit.Text = bad;
                    Assert.Single(Answer(() => Ui.Call(quick, "textEditCardNumber_Leave", null, EventArgs.Empty)));
                    Assert.Equal("", cardEdit.Text);
                }
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM Employees WHERE Name = @p0", "Rui " + reader));

                // Update reloads the list, which must then show the quick-added number.
                Ui.Click(list, "simpleButtonUpdate");
                Assert.Contains(number, Listed(list));
            }
            finally { Remove(main, number, reader); main.Close(); }
        }

        [Fact]
        public void The_list_hides_disabled_employees_unless_inactive_are_shown_and_filters_by_department()
        {
            FormMain main = Ui.Main();
            int first = Number();
            string department = "Dep " + first;
            try
            {
                // Two employees are inserted but only the first is put in the new department, so
                // the department filter must leave exactly that one.
                main.AccessTrack.InsertEmployee(first, "Ana", "", null, null);
                main.AccessTrack.InsertEmployee(Number(), "Rui " + department, "", null, null);
                Sql(main, "INSERT INTO Departments (Name) VALUES (@p0)", department);
                Sql(main, "UPDATE Employees SET DepartmentId = (SELECT Id FROM Departments WHERE Name = @p0) WHERE Number = @p1", department, first);
                ShowEmployees list = Ui.Open<ShowEmployees>(main, "barButtonItemEmployees");
                GridView view = Ui.Get<GridView>(list, "gridView1");
                Assert.Contains(first, Listed(list));

                // Disabling the focused row sets Enabled to false and hides it until show-inactive
                // is checked.
                view.FocusedRowHandle = Array.IndexOf(Listed(list), first);
                Ui.Click(list, "simpleButtonDisableEnable");
                Assert.Equal(false, Sql(main, "SELECT Enabled FROM Employees WHERE Number = @p0", first));
                Assert.DoesNotContain(first, Listed(list));
                Ui.Get<CheckEdit>(list, "checkEditShowInactive").Checked = true;
                Assert.Contains(first, Listed(list));

                var tree = Ui.Get<DevExpress.XtraTreeList.TreeList>(list, "treeList1");
                // Checking the department's node and running the popup's closed handler applies
                // the filter.
                Ui.Call(list, "SetCheckedNode", tree.GetNodeList().Single(n => (string)n.GetValue("Name") == department));
                Ui.Call(list, "popupContainerEdit1_Closed", null, null);
                Assert.Equal(new[] { first }, Listed(list));
            }
            finally { Remove(main, first, department); Sql(main, "DELETE FROM Departments WHERE Name = @p0", department); main.Close(); }
        }

        [Fact]
        public void The_dashboard_opened_again_shows_the_employee_of_the_card_presented_or_typed_and_clears_after_a_while()
        {
            FormMain main = Ui.Main();
            string reader = Reader(main), card = Card();
            int number = Number();
            try
            {
                // The card is given at insert; the reader file starts empty so no earlier card is
                // read.
                main.AccessTrack.InsertEmployee(number, "Eva Dash", "", null, card);
                Present("");
                // A dashboard closed before lets go of the reader: the one opened again gets the card.
                Ui.Click(Ui.Open<DashboardEmployees>(main, "barButtonItemDashboardEmployees"), "simpleButtonClose");
                DashboardEmployees dashboard = Ui.Open<DashboardEmployees>(main, "barButtonItemDashboardEmployees");
                TextEdit name = Edit(dashboard, "textEditName");
                Present(card);
                // Waits up to 40 rounds of 100 ms, pumping messages each time, for the reader to
                // fill the name.
                for (int i = 0; i < 40 && name.Text == ""; i++) { Thread.Sleep(100); Application.DoEvents(); }
                Assert.Equal("Eva Dash", name.Text);
                Assert.Equal(number.ToString(), Edit(dashboard, "textEditNumber").Text);

                // A timer tick clears the shown employee; a typed card of "ABC" plus the number
                // shows the error label and no name.
                Ui.Call(dashboard, "OnTimerTick", null, EventArgs.Empty);
                Assert.Equal("", name.Text);
                Edit(dashboard, "textEditCardNumber").Text = "ABC" + number;
                Ui.Call(dashboard, "OnCardNumberKeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.True(Ui.Get<LabelControl>(dashboard, "labelError").Visible);
                Assert.Equal("", name.Text);
            }
            finally { Remove(main, number, reader); main.Close(); }
        }
    }
}
