/*
 * Drives the articles and device-ticket screens of a freshly started main form through the Ui
 * helpers, checking each step against the ClientArticles and Devices tables. Each instance takes a
 * tag from the clock ticks and uses it as article name, article number and device name, so the
 * finally blocks can find and delete whatever a run created even after a failed assertion. The
 * constructor moves the working directory to the program's build folder and Dispose restores it,
 * so relative resource paths resolve during each test.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class ArticlesTests : IDisposable
    {
        /// <summary>
        /// cwd keeps the directory that Dispose restores; tag is "T" plus the tick count modulo
        /// 100000000, e.g. ticks ending in 12345678 give T12345678.
        /// </summary>
        private readonly string cwd = Directory.GetCurrentDirectory(), tag = "T" + DateTime.Now.Ticks % 100000000;

        // The program runs in src/bin/Debug, where its ..\..\Resources paths land on src/Resources.
        public ArticlesTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "src", "Resources"))) dir = Path.GetDirectoryName(dir);
            Directory.SetCurrentDirectory(Path.Combine(dir, "src", "bin", "Debug"));
        }

        public void Dispose() { Directory.SetCurrentDirectory(cwd); }

        private static object Sql(FormMain main, string sql, string tag)
        {
            // The tag is appended as a quoted literal at the end, so each statement passed here
            // must end where a value is expected, such as "ArtNumber =" or, in the Devices insert,
            // the last item of its select list.
            return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql + " '" + tag + "'");
        }

        private static string Click(object screen, string button)
        {
            // Joins with | the strings Ui.Answer returns while answering OK, so a single Contains
            // can match any message the click raised.
            return string.Join("|", Ui.Answer(DialogResult.OK, () => Ui.Click(screen, button)));
        }

        private static string Save(FormMain main, string name, string number, decimal price)
        {
            // The details screen is a field of the main form, shared by New and Update, so the
            // values are typed into whichever article it currently holds.
            ArticlesDetails screen = main.articlesDetails;
            Ui.Get<TextEdit>(screen, "textEditAddName").Text = name;
            Ui.Get<TextEdit>(screen, "textEditNumber").Text = number;
            Ui.Get<SpinEdit>(screen, "spinEditPrice").Value = price;
            return Click(screen, "simpleButtonSave");
        }

        [Fact]
        public void An_article_is_saved_listed_refused_twice_edited_and_deleted()
        {
            FormMain main = Ui.Main();
            try
            {
                ShowArticles list = Ui.Open<ShowArticles>(main, "barButtonItemArticles");
                Ui.Click(list, "simpleButtonNew");
                PictureBox photo = Ui.Get<PictureBox>(main.articlesDetails, "pictureBoxPhotoAddPhoto");
                photo.Image = null;
                // Clearing the photo and pressing the clean-photo button must put a default image
                // back, kept as the reference for the later checks.
                Ui.Click(main.articlesDetails, "simpleButtonCleanPhoto");
                Image person = photo.Image;
                Assert.NotNull(person);
                string text = Path.Combine(Path.GetTempPath(), tag + ".png");
                // A text file with a .png name must be refused by the add-photo button, leaving
                // the very same default image object.
                File.WriteAllText(text, "not a picture");
                Ui.SaveAs(text, () => Ui.Click(main.articlesDetails, "simpleButtonAddPhoto"));
                Assert.Same(person, photo.Image);
                File.Delete(text);
                // A real picture then replaces the default: same size as the default, but a
                // different object.
                Ui.SaveAs(Path.GetFullPath(Path.Combine("..", "..", "Resources", "todosNovo", "person.png")), () => Ui.Click(main.articlesDetails, "simpleButtonAddPhoto"));
                Assert.Equal(person.Size, photo.Image.Size);
                Assert.NotSame(person, photo.Image);

                Assert.Contains("gravado com sucesso", Save(main, tag, tag, 2.5m));
                // The photo is saved with the row, so its Imagem column is not null.
                Assert.NotEqual(DBNull.Value, Sql(main, "SELECT Imagem FROM ClientArticles WHERE ArtNumber =", tag));
                Assert.Same(Ui.Get<Control>(main, "containerInfoView"), main.mainPanel.Controls[0]);
                GridView grid = Ui.Get<GridView>(list, "gridView1");
                // The count label must match the grid's row count; the loop then walks the grid
                // until the row named by the tag is found.
                Assert.Equal("Número de artigos: " + grid.RowCount, Ui.Get<Control>(list, "labelControlNumberOfArticles").Text);
                int row = 0;
                while (!tag.Equals(grid.GetRowCellValue(row, "ArtName"))) row++;

                Ui.Click(list, "simpleButtonNew");
                // The lower-case tag with a new number is refused as an existing article, and a
                // new name with the tag's number as an existing number; the table still holds one
                // row.
                Assert.Contains("Artigo já existente", Save(main, tag.ToLower(), "x" + tag, 1));
                Assert.Contains("Número do artigo já existente", Save(main, "x" + tag, tag, 1));
                Assert.Equal(1, Sql(main, "SELECT COUNT(*) FROM ClientArticles WHERE ArtNumber =", tag));

                // Update loads the focused row into the details screen; saving with price 7
                // changes the price and keeps the stored photo.
                grid.FocusedRowHandle = row;
                Ui.Click(list, "simpleButtonUpdate");
                Assert.Equal(tag, Ui.Get<TextEdit>(main.articlesDetails, "textEditAddName").Text);
                Assert.Contains("alterado com sucesso", Save(main, tag, tag, 7));
                Assert.Equal(7m, Sql(main, "SELECT ArtPrice FROM ClientArticles WHERE ArtNumber =", tag));
                Assert.NotEqual(DBNull.Value, Sql(main, "SELECT Imagem FROM ClientArticles WHERE ArtNumber =", tag));

                Ui.Click(main.articlesDetails, "simpleButtonCancel");
                grid.FocusedRowHandle = row;
                // After Cancel the row is focused again and the delete confirmation is answered
                // Yes; the row must leave both the table and the grid while the list stays shown.
                Ui.Answer(DialogResult.Yes, () => Ui.Click(list, "simpleButtonDelete"));
                Assert.Equal(0, Sql(main, "SELECT COUNT(*) FROM ClientArticles WHERE ArtNumber =", tag));
                Assert.Same(list, Ui.Get<Control>(main, "containerInfoView").Controls[0]);
                for (row = 0; row < grid.RowCount; row++) Assert.NotEqual(tag, grid.GetRowCellValue(row, "ArtName"));
            }
            finally { Sql(main, "DELETE FROM ClientArticles WHERE ArtNumber =", tag); main.Close(); }
        }

        [Fact]
        public void The_printer_names_of_a_device_are_stored_and_its_ticket_type_offered()
        {
            FormMain main = Ui.Main();
            // Inserts a device named by the tag, with an accessor built from the tag and ",B"; the
            // helper appends the tag as the selected Name.
            Sql(main, "INSERT INTO Devices (SPEAccessor, Name) SELECT '" + tag + ",B',", tag);
            try
            {
                DeviceTicketsDetails screen = Ui.Open<DeviceTicketsDetails>(main, "barButtonItemDeviceTickets");
                // Saving before any device is chosen must report that nothing was changed.
                Assert.Contains("não foi alterado", Click(screen, "simpleButtonSave"));
                Ui.Get<LookUpEdit>(screen, "lookUpEditDevices").Text = tag;
                // Fills the four printer-name fields with P1 to P4; the stored values,
                // concatenated, must read P1P2P3P4.
                for (int i = 1; i <= 4; i++) Ui.Get<TextEdit>(screen, "textEditPrinterNameButton" + i).Text = "P" + i;
                Assert.Contains("alterado com sucesso", Click(screen, "simpleButtonSave"));
                Assert.Equal("P1P2P3P4", Sql(main, "SELECT CONCAT(PrinterNameButton1, PrinterNameButton2, PrinterNameButton3, PrinterNameButton4) FROM Devices WHERE Name =", tag));

                // Once the device exists, the articles details must offer the tag as an article
                // type, selectable by its text with the tag as edit value.
                Ui.Open<ShowArticles>(main, "barButtonItemArticles");
                LookUpEdit type = Ui.Get<LookUpEdit>(main.articlesDetails, "lookUpEditArticlesType");
                type.Text = tag;
                Assert.Equal(tag, type.EditValue);
            }
            finally { Sql(main, "DELETE FROM Devices WHERE Name =", tag); main.Close(); }
        }
    }
}
