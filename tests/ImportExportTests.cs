/*
 * Tests the import/export screen: its Excel panel, which reads employees from a workbook beside
 * the tests and imports them, and the link panel chosen with soft 2, which tests a database
 * connection and lists its procedures. Click answers OK and requires exactly one message. The
 * finally blocks remove the imported employees and the test procedure.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class ImportExportTests
    {
        private static object Sql(FormMain main, string sql) { return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql); }
        private static string Click(Control screen, string button) { return Ui.Answer(DialogResult.OK, () => Ui.Click(screen, button)).Single(); }
        /// <summary>
        /// Setting lookUpEditSoft swaps the panel inside panelControlMain; its first control is
        /// cast through object to the expected panel type.
        /// </summary>
        private static T Shown<T>(ImportExport screen, int soft)
        {
            Ui.Get<LookUpEdit>(screen, "lookUpEditSoft").EditValue = soft;
            return (T)(object)Ui.Get<Control>(screen, "panelControlMain").Controls[0];
        }

        [Fact]
        public void Excel_rows_are_imported_once_a_known_number_updated_and_a_missing_file_gives_a_message()
        {
            FormMain main = Ui.Main();
            try
            {
                ImportExport screen = Ui.Open<ImportExport>(main, "barButtonItemImportExport");
                IntegrationMicrosoftExcel excel = (IntegrationMicrosoftExcel)Ui.Get<Control>(screen, "panelControlMain").Controls[0];
                TextEdit file = Ui.Get<TextEdit>(excel, "textEditExcelFile");
                file.Text = "missing.xlsx";
                // A missing file gives one read-error message and leaves the import button
                // disabled.
                Assert.Contains("Não foi possível ler", Click(excel, "simpleButtonOpen"));
                Assert.False(Ui.Get<Button>(excel, "simpleButtonImpEmployees").Enabled);

                // The workbook sits three levels above the test binaries and gives two grid rows.
                file.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "ImportEmployees.xlsx");
                Ui.Click(excel, "simpleButtonOpen");
                Assert.Equal(2, Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(excel, "gridViewEmployees").RowCount);
                // The first import adds both; after 4090002 is renamed, the second adds none and
                // reports 2 in its second figure, and the name is back to Rui Excel, so known
                // numbers are updated.
                Assert.Contains("2 colaboradores importados, 0", Click(excel, "simpleButtonImpEmployees"));
                Sql(main, "UPDATE Employees SET Name = 'Outro' WHERE Number = 4090002");
                Assert.Contains("0 colaboradores importados, 2", Click(excel, "simpleButtonImpEmployees"));
                Assert.Equal(2, Sql(main, "SELECT COUNT(*) FROM Employees WHERE Number IN (4090001, 4090002)"));
                Assert.Equal("Rui Excel", Sql(main, "SELECT Name FROM Employees WHERE Number = 4090002"));
                // Closing the screen leaves EmptyViewInfo in the info view.
                Ui.Click(screen, "simpleButtonClose");
                Assert.IsType<EmptyViewInfo>(Ui.Shown<Control>(main));
            }
            finally { Sql(main, "DELETE FROM Employees WHERE Number IN (4090001, 4090002)"); main.Close(); }
        }

        [Fact]
        public void The_link_connects_only_with_the_right_password_lists_the_procedures_and_keeps_its_settings()
        {
            FormMain main = Ui.Main();
            // The database name comes from the program's own connection string, so the link
            // reaches the same database where ImportTest is created.
            string database = (string)new DbConnectionStringBuilder { ConnectionString = main.AccessTrack.ConnectionString }["Database"];
            Sql(main, "CREATE PROCEDURE ImportTest() SELECT 1");
            Properties.Settings.Default.IntegrationPassword = "";
            try
            {
                Integration_SoftwaresDalbevia link = Shown<Integration_SoftwaresDalbevia>(Ui.Open<ImportExport>(main, "barButtonItemImportExport"), 2);
                Ui.Get<TextEdit>(link, "textEditInstance").Text = "127.0.0.1";
                Ui.Get<TextEdit>(link, "textEditDataBase").Text = database;
                Ui.Get<TextEdit>(link, "textEditLogin").Text = "accesstrack";
                Ui.Get<TextEdit>(link, "textEditPassword").Text = "wrong";
                // A wrong password reports no connection and leaves the operations list empty; the
                // right one connects and lists ImportTest.
                Assert.Contains("Sem ligação", Click(link, "simpleButtonTestDBConnection"));
                LookUpEdit operations = Ui.Get<LookUpEdit>(link, "lookUpEditOperations");
                Assert.Equal(0, operations.Properties.GetDataSourceRowCount());

                Ui.Get<TextEdit>(link, "textEditPassword").Text = "accesstrack";
                Assert.Contains("Ligado", Click(link, "simpleButtonTestDBConnection"));
                Assert.Contains("ImportTest", Enumerable.Range(0, operations.Properties.GetDataSourceRowCount()).Select(i => operations.Properties.GetDataSourceValue("Name", i)));

                // Opening the screen again shows the database and password used last, so the link
                // settings were kept.
                link = Shown<Integration_SoftwaresDalbevia>(Ui.Open<ImportExport>(main, "barButtonItemImportExport"), 2);
                Assert.Equal(database, Ui.Get<TextEdit>(link, "textEditDataBase").Text);
                Assert.Equal("accesstrack", Ui.Get<TextEdit>(link, "textEditPassword").Text);
            }
            finally { Sql(main, "DROP PROCEDURE IF EXISTS ImportTest"); main.Close(); }
        }
    }
}
