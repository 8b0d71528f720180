/*
 * Tests the manual SMS screen with four employees numbered n to n+3. n is random for each test
 * instance and stays below 99999990, so n+3 still has eight digits. Sql binds @n and @d ('Sms '
 * followed by n) for every statement. Open creates the employees, their phones and the department,
 * and deletes the outbox file before opening the screen. Close removes the same rows by number
 * range and department name. Listed reads a grid's Number column, Choose selects one employee in
 * the left grid, and Send types a message, clicks send and returns the single dialog text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class SmsTests
    {
        private readonly int n = new Random().Next(10000000, 99999990);
        private readonly string outbox = Properties.Settings.Default.SmsOutboxFile;

        private void Sql(FormMain main, string sql)
        {
            SqlHelper.ExecuteNonQuery(main.AccessTrack.ConnectionString, CommandType.Text, sql, new SqlParameter("@n", n), new SqlParameter("@d", "Sms " + n));
        }

        // n and n+1 with a phone in their own department, n+2 with a phone, n+3 without; the SMS screen opened.
        private SendManualSMS Open(FormMain main)
        {
            for (int i = 0; i < 4; i++)
                main.AccessTrack.InsertEmployee(n + i, "Sms", "", null, null);
            Sql(main, "INSERT INTO Departments (Name) VALUES (@d)");
            // CONCAT gives each phone a leading 9, so number 12345678 gets 912345678. n+3 is left
            // without a phone.
            Sql(main, "UPDATE Employees SET Phone = CONCAT('9', Number) WHERE Number BETWEEN @n AND @n + 2");
            Sql(main, "UPDATE Employees SET DepartmentId = (SELECT Id FROM Departments WHERE Name = @d) WHERE Number IN (@n, @n + 1)");
            // Deleting the outbox first lets the test tell whether a send wrote to it.
            File.Delete(this.outbox);
            return Ui.Open<SendManualSMS>(main, "barButtonItemSendSMS");
        }

        private void Close(FormMain main)
        {
            Sql(main, "DELETE FROM Employees WHERE Number BETWEEN @n AND @n + 3");
            Sql(main, "DELETE FROM Departments WHERE Name = @d");
            main.Close();
        }

        private static int[] Listed(SendManualSMS sms, string view)
        {
            GridView grid = Ui.Get<GridView>(sms, view);
            return Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToInt32(grid.GetRowCellValue(i, "Number"))).ToArray();
        }

        private static void Choose(SendManualSMS sms, int number)
        {
            GridView left = Ui.Get<GridView>(sms, "gridView1");
            // Clearing the selection first makes the chosen number the only selected row.
            left.ClearSelection();
            left.SelectRow(Array.IndexOf(Listed(sms, "gridView1"), number));
        }

        private static string Send(SendManualSMS sms, string message)
        {
            Ui.Get<TextEdit>(sms, "textEditMessage").Text = message;
            return Ui.Answer(DialogResult.OK, () => Ui.Click(sms, "simpleButtonSave")).Single();
        }

        [Fact]
        public void Two_chosen_get_the_message_in_the_outbox_and_an_empty_message_or_no_one_chosen_is_refused()
        {
            FormMain main = Ui.Main();
            try
            {
                SendManualSMS sms = this.Open(main);
                Choose(sms, n);
                Ui.Click(sms, "buttonAdd");
                Choose(sms, n + 1);
                // Calling the double-click handler directly moves the second chosen employee to
                // gridView2, as buttonAdd did for the first.
                Ui.Call(sms, "gridView1_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(new[] { n, n + 1 }, Listed(sms, "gridView2"));

                // A blank message is refused with a text mentioning 'mensagem', and no outbox file
                // is written.
                Assert.Contains("mensagem", Send(sms, "  "));
                Assert.False(File.Exists(this.outbox));
                Assert.Contains("2", Send(sms, "Olá"));
                // Each recipient becomes one line, the phone and the message separated by a
                // semicolon, in the order they were added. The right grid is then emptied.
                Assert.Equal(new[] { "9" + n + ";Olá", "9" + (n + 1) + ";Olá" }, File.ReadAllLines(this.outbox));
                Assert.Empty(Listed(sms, "gridView2"));
                // With nobody chosen, the send is refused and the outbox keeps its two lines.
                Assert.Contains("colaboradores", Send(sms, "Outra"));
                Assert.Equal(2, File.ReadAllLines(this.outbox).Length);
            }
            finally { this.Close(main); }
        }

        [Fact]
        public void Employees_with_a_phone_are_filtered_by_department_and_moved_all_at_once()
        {
            FormMain main = Ui.Main();
            try
            {
                SendManualSMS sms = this.Open(main);
                // n+3 has no phone and must not be listed on the left.
                Assert.DoesNotContain(n + 3, Listed(sms, "gridView1"));
                var tree = Ui.Get<DevExpress.XtraTreeList.TreeList>(sms, "treeList1");
                tree.FocusedNode = tree.GetNodeList().Single(node => (string)node.GetValue("Name") == "Sms " + n);
                // The Space key on the focused department node and the popup's Closed handler must
                // narrow the left grid to n and n+1.
                Ui.Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Ui.Call(sms, "popupContainerEdit1_Closed", null, null);
                Assert.Equal(new[] { n, n + 1 }, Listed(sms, "gridView1"));

                Ui.Click(sms, "buttonAddAll");
                Assert.Empty(Listed(sms, "gridView1"));
                // Double-clicking the right grid moves its focused employee back, which must be n,
                // leaving n+1.
                Ui.Call(sms, "gridView2_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(new[] { n + 1 }, Listed(sms, "gridView2"));
                Ui.Click(sms, "buttonRemoveAll");
                Assert.Equal(new[] { n, n + 1 }, Listed(sms, "gridView1"));
            }
            finally { this.Close(main); }
        }
    }
}
