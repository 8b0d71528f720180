/*
 * Tests the services screen of FormMain. Main inserts two service types, Type and Type+1, the
 * second with its last column set to 0. Close deletes every service of Type and both types, then
 * closes the form. Type is a random number from 900000 to 999998; the field is static, so it stays
 * the same for every test in the class. Editor clicks a button on the shown ShowService, lets
 * pending messages run and returns the first control in panelDetailEditor. Select finds a grid row
 * by id and makes it the only selected row and the focused row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class ServiceTests
    {
        private static readonly int Type = 900000 + new Random().Next(99999);

        private static object Sql(FormMain main, string sql)
        {
            return SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql);
        }

        private static FormMain Main()
        {
            FormMain main = Ui.Main();
            Sql(main, "INSERT INTO ServiceTypes VALUES (" + Type + ", 'Tipo', 1), (" + (Type + 1) + ", 'Oculto', 0)");
            return main;
        }

        private static void Close(FormMain main)
        {
            Sql(main, "DELETE FROM Services WHERE Type = " + Type);
            Sql(main, "DELETE FROM ServiceTypes WHERE Type_Id IN (" + Type + ", " + (Type + 1) + ")");
            main.Close();
        }

        private static DetailService Editor(FormMain main, string button)
        {
            Ui.Click(Ui.Shown<ShowService>(main), button);
            // DoEvents lets the messages raised by the click run, so that the detail editor is
            // inside panelDetailEditor before Controls[0] is read.
            Application.DoEvents();
            return (DetailService)Ui.Get<Control>(main, "panelDetailEditor").Controls[0];
        }

        private static void Select(ShowService list, int id)
        {
            var view = Ui.Get<GridView>(list, "gridViewServices");
            // Single throws when no row, or more than one row, has this id, so a missing or
            // duplicated service fails here.
            int row = Enumerable.Range(0, view.RowCount).Single(i => (int)view.GetRowCellValue(i, "id") == id);
            view.ClearSelection();
            view.SelectRow(row);
            view.FocusedRowHandle = row;
        }

        [Fact]
        public void New_needs_a_name_then_is_listed_with_its_weekdays_and_scheduled()
        {
            FormMain main = Main();
            try
            {
                Ui.Open<ShowService>(main, "barButtonItemServices");
                DetailService editor = Editor(main, "simpleButtonNew");
                LookUpEdit type = Ui.Get<LookUpEdit>(editor, "lookUpEditType");
                var types = (List<ServiceType>)type.Properties.DataSource;
                Assert.Contains(types, t => t.Type_Id == Type);
                Assert.Contains(types, t => t.Description == "Importar colaboradores do Excel");
                // Type+1 was inserted with its last column 0 and must not be offered. Type,
                // inserted with 1, must be offered, alongside the Excel import type.
                Assert.DoesNotContain(types, t => t.Type_Id == Type + 1);

                TextEdit name = Ui.Get<TextEdit>(editor, "textEditName");
                name.Text = "   ";
                object count = Sql(main, "SELECT COUNT(*) FROM Services");
                // A name made only of spaces must be refused with exactly one message and must
                // leave the Services count unchanged.
                Assert.Contains("Introduza o nome do serviço.", Ui.Answer(DialogResult.OK, () => Ui.Click(editor, "simpleButtonSave")).Single());
                Assert.Equal(count, Sql(main, "SELECT COUNT(*) FROM Services"));

                name.Text = "Serv " + Type;
                type.EditValue = Type;
                // A new service starts with the seven days; the user unchecks all but Tuesday and Friday.
                CheckedComboBoxEdit days = Ui.Get<CheckedComboBoxEdit>(editor, "checkedComboBoxEdit");
                // Leaving items 1 and 4 checked is stored as 'Terça-Feira, Sexta-Feira', which
                // shows that the item list starts with Monday.
                foreach (int day in new[] { 0, 2, 3, 5, 6 }) days.Properties.Items[day].CheckState = CheckState.Unchecked;
                Ui.Get<CheckEdit>(editor, "checkEditRepeat").Checked = true;
                Ui.Click(editor, "simpleButtonSave");

                DataRow row = main.AccessTrack.ReadCloudsServices().Select("Type = " + Type).Single();
                Assert.Equal("Terça-Feira, Sexta-Feira", row["DaysToRepeat"]);
                // nextRuns maps a service id to its next run. With repeat on, that date must fall
                // on one of the two weekdays left checked.
                DateTime next = Ui.Get<Dictionary<int, DateTime>>(main.serviceController, "nextRuns")[(int)row["id"]];
                Assert.Contains(next.DayOfWeek, new[] { DayOfWeek.Tuesday, DayOfWeek.Friday });
            }
            finally { Close(main); }
        }

        [Fact]
        public void Edit_keeps_the_type_and_delete_removes_only_the_selected_one()
        {
            FormMain main = Main();
            try
            {
                // COALESCE turns an empty table's null maximum into 0, so the two new ids are
                // max+1 and max+2, for example 11 and 12 when the maximum is 10.
                int id = (int)Sql(main, "SELECT COALESCE(MAX(id), 0) + 2 FROM Services");
                foreach (int i in new[] { id - 1, id })
                    Sql(main, "INSERT INTO Services VALUES (" + i + ", 'a', " + Type + ", 3, 1, '2030-01-01', '08:00', 0, 0, 1, '00:30', '04:00', 2)");
                Select(Ui.Open<ShowService>(main, "barButtonItemServices"), id);
                DetailService editor = Editor(main, "simpleButtonEdit");
                // The type lookup is disabled when an existing service is edited.
                Assert.False(Ui.Get<LookUpEdit>(editor, "lookUpEditType").Enabled);
                Ui.Get<TextEdit>(editor, "textEditName").Text = "b";
                Ui.Click(editor, "simpleButtonSave");

                Service saved = main.AccessTrack.ReadService(id.ToString());
                Assert.Equal(Type, saved.Type.Type_Id);
                // The 30 minutes matches the '00:30' value inserted above, so saving only the name
                // kept the type and the repeat time.
                Assert.Equal(new TimeSpan(0, 30, 0), saved.TimeToRepeat.TimeOfDay);
                Assert.Equal("b", Sql(main, "SELECT Name FROM Services WHERE id = " + id));

                ShowService list = Ui.Shown<ShowService>(main);
                Select(list, id);
                Ui.Answer(DialogResult.Cancel, () => Ui.Click(list, "simpleButtonDelete"));
                Assert.Equal(2, Sql(main, "SELECT COUNT(*) FROM Services WHERE Type = " + Type));
                Ui.Answer(DialogResult.OK, () => Ui.Click(list, "simpleButtonDelete"));
                // After OK, only id-1 remains of Type. The list's _dtAllServices table must also
                // have dropped the deleted row.
                Assert.Equal(id - 1, Sql(main, "SELECT id FROM Services WHERE Type = " + Type));
                Assert.Empty(Ui.Get<DataTable>(list, "_dtAllServices").Select("id = " + id));
            }
            finally { Close(main); }
        }
    }
}
