/*
 * Tests the holidays screen with names built from a random prefix and a date in the next year, so
 * every row a test creates matches Name LIKE prefix% and is deleted by Close. Count runs one
 * filtered statement on ACT_SpecialDays, its leading part swappable so the same filter serves
 * COUNT, MAX(DAY) and DELETE. Open picks a year in the combo and a day in the navigator, and the
 * tests then work in the pop-up whose first tab holds the holiday data.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Microsoft.ApplicationBlocks.Data;
using Xunit;

namespace Access.Track.Tests
{
    public class HolidaysTests
    {
        /// <summary>
        /// Ten hex digits of a new Guid keep names apart between runs, and suffixes such as " A" or
        /// " fixo" keep the prefix.
        /// </summary>
        private readonly string name = "Feriado " + Guid.NewGuid().ToString("N").Substring(0, 10);
        // A day from 2 to 9: compared as text, a day of ten or more comes before it.
        private readonly DateTime date = new DateTime(DateTime.Now.Year + 1, new Random().Next(1, 13), new Random().Next(2, 10));

        /// <summary>
        /// With "DELETE" the statement becomes DELETE FROM ... WHERE ...; ExecuteScalar then
        /// returns null, which Convert.ToInt32 turns into 0.
        /// </summary>
        private int Count(FormMain main, int year, string sql = "SELECT COUNT(*)")
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(main.AccessTrack.ConnectionString, CommandType.Text, sql + " FROM ACT_SpecialDays WHERE Name LIKE @Name AND YEAR >= @Year",
                new SqlParameter("@Name", name + "%"), new SqlParameter("@Year", year)));
        }

        /// <summary>
        /// Year 0 matches every year, so all rows with the prefix go before the form closes.
        /// </summary>
        private void Close(FormMain main) { Count(main, 0, "DELETE"); main.Close(); }

        private AddHolidays Open(FormMain main, int year)
        {
            AddHolidays list = Ui.Open<AddHolidays>(main, "barButtonItemHolidays");
            ComboBoxEdit years = Ui.Get<ComboBoxEdit>(list, "comboBoxEditYEar");
            Assert.Equal(Properties.Settings.Default.HolidayYearForList, years.EditValue);
            // The combo must start on HolidayYearForList; the navigator gets the test's day and
            // month moved to the chosen year, e.g. year date.Year - 1 moves it back one year.
            years.SelectedIndex = years.Properties.Items.IndexOf(year);
            Ui.Get<DevExpress.XtraScheduler.DateNavigator>(list, "dateNavigator1").SelectionStart = date.AddYears(year - date.Year);
            return list;
        }

        private static DataRow[] Listed(AddHolidays list, string filter) { return Ui.Get<DataTable>(list, "holidays").Select(filter); }

        private void Focus(AddHolidays list, string suffix)
        {
            // Finds the row by exact name in the screen's holidays table and uses its table index
            // as the grid row handle.
            DataRow row = Listed(list, "name = '" + name + suffix + "'")[0];
            Ui.Get<GridView>(list, "gridView1").FocusedRowHandle = row.Table.Rows.IndexOf(row);
        }

        private static TabControl.TabPageCollection Tabs(FormMain main) { return Ui.Get<XtraTabControl>(Ui.Shown<HolidayPopUp>(main), "xtraTabControl1").TabPages; }

        [Fact]
        public void Save_in_the_pop_up_adds_a_holiday_listed_for_its_year_then_edits_it()
        {
            FormMain main = Ui.Main();
            try
            {
                AddHolidays list = Open(main, date.Year);
                Ui.Click(list, "simpleButtonChange");
                HolidayPopUpData tab = (HolidayPopUpData)Tabs(main)[0].Controls[0];
                Ui.Get<TextEdit>(tab, "textEditName").Text = name;
                // Day 30 with the second month (index 1) stores nothing; day 7 then saves one row
                // listed as day 7 of month 2 in the chosen year.
                Ui.Get<TextEdit>(tab, "textEditDay").Text = "30";
                Ui.Get<ComboBoxEdit>(tab, "comboBoxEditMonth").SelectedIndex = 1;
                Ui.Click(tab, "simpleButtonSave");
                Assert.Equal(0, Count(main, 0));

                Ui.Get<TextEdit>(tab, "textEditDay").Text = "7";
                Ui.Click(tab, "simpleButtonSave");
                Assert.Single(Listed(list, "name = '" + name + "' AND day = '7' AND month = '2' AND year = '" + date.Year + "'"));

                // Saving again from the same tab renames that holiday instead of adding another,
                // and the year before lists none of them.
                Ui.Get<TextEdit>(tab, "textEditName").Text = name + " mudado";
                Ui.Click(tab, "simpleButtonSave");
                Assert.Equal(1, Count(main, date.Year));
                Assert.Single(Listed(list, "name = '" + name + " mudado'"));
                Assert.Empty(Listed(Open(main, date.Year - 1), "name LIKE '" + name + "*'"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void Sync_copies_the_focused_holiday_to_the_next_year_once()
        {
            FormMain main = Ui.Main();
            try
            {
                main.AccessTrack.InsertHoliday(date.Day, date.Month, date.Year, false, name, "");
                main.AccessTrack.InsertHoliday(date.Day, date.Month, date.Year, true, name + " fixo", "");
                AddHolidays list = Open(main, date.Year);
                // With no focused row Sync raises no message.
                Ui.Get<GridView>(list, "gridView1").FocusedRowHandle = -1;
                Assert.Empty(Ui.Answer(DialogResult.OK, () => Ui.Click(list, "simpleButtonSync")));
                Focus(list, "");
                // The navigator moves to the next day, yet the copy must take its day from the
                // focused row.
                Ui.Get<DevExpress.XtraScheduler.DateNavigator>(list, "dateNavigator1").SelectionStart = date.AddDays(1);

                // The first Sync copies to the next year and the second finds it there, leaving
                // one row in that year.
                var first = Ui.Answer(DialogResult.OK, () => Ui.Click(list, "simpleButtonSync"));
                var second = Ui.Answer(DialogResult.OK, () => Ui.Click(list, "simpleButtonSync"));

                Assert.Contains("Feriado copiado para o ano " + (date.Year + 1), Assert.Single(first));
                Assert.Contains("O feriado já existe no ano " + (date.Year + 1), Assert.Single(second));
                Assert.Equal(1, Count(main, date.Year + 1));

                // The fixed holiday copies too, and both copies keep the original day.
                Focus(list, " fixo");
                Ui.Answer(DialogResult.OK, () => Ui.Click(list, "simpleButtonSync"));
                Assert.Equal(2, Count(main, date.Year + 1));
                Assert.Equal(date.Day, Count(main, date.Year + 1, "SELECT MAX(DAY)"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void Delete_from_the_list_or_the_pop_up_asks_first()
        {
            FormMain main = Ui.Main();
            try
            {
                main.AccessTrack.InsertHoliday(date.Day, date.Month, date.Year, false, name + " A", "");
                main.AccessTrack.InsertHoliday(date.Day, date.Month, date.Year, false, name + " B", "");
                // Since the day is 2 to 9, C falls 10 days later in the same month, e.g. day 4
                // gives 14.
                main.AccessTrack.InsertHoliday(date.Day + 10, date.Month, date.Year, false, name + " C", "");
                AddHolidays list = Open(main, date.Year);
                // B, listed after A, is focused: the dialog reloading the list must not move the focus to the first row.
                Focus(list, " B");
                Assert.NotEqual(0, Ui.Get<GridView>(list, "gridView1").FocusedRowHandle);
                // OK on the confirmation deletes B from the table and from the list.
                Ui.Answer(DialogResult.OK, () => Ui.Click(list, "simpleButtonDel"));
                Assert.Equal(2, Count(main, date.Year));
                Assert.Empty(Listed(list, "name = '" + name + " B'"));

                Focus(list, " A");
                // Double-clicking opens A in the pop-up; Cancel keeps it, OK deletes it and closes
                // the tab.
                Ui.Call(list, "gridView1_DoubleClick", null, EventArgs.Empty);
                HolidayPopUpData tab = (HolidayPopUpData)Tabs(main)[0].Controls[0];
                Assert.Equal(name + " A", Ui.Get<TextEdit>(tab, "textEditName").Text);
                Ui.Answer(DialogResult.Cancel, () => Ui.Click(tab, "simpleButtonDel"));
                Assert.Equal(2, Count(main, date.Year));

                Ui.Answer(DialogResult.OK, () => Ui.Click(tab, "simpleButtonDel"));
                Assert.Equal(1, Count(main, date.Year));
                Assert.Empty(Tabs(main));
            }
            finally { Close(main); }
        }
    }
}
