/*
 * Lets the user list, add, change, delete and copy forward the holidays of one year. The
 * constructor, the year combo and the update button all go through showYearHolidays, which moves
 * the date navigator into the year, rebuilds a table through getHolidays from the AccessTrack
 * reader and binds it to the grid. A double click or the change button opens a HolidayPopUp
 * through showPopUp, and that pop-up calls back addHoliday, updateHoliday and delHoliday; each of
 * these goes to the store and then reloads the year. setFormMainReference has to be called before
 * any button or pop-up path, because those paths all go through main.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccessLogic;
using AccessUtils;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.ApplicationBlocks.Data;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using System.Data.SqlClient;
using Access.Track.Properties;

namespace Access.Track 
{
    [ToolboxItem(false)]
    public partial class AddHolidays : XtraUserControl
    {
        /// <summary>
        /// Host form, set only by setFormMainReference; view switches, the help menu and store
        /// calls use it, so it is null until that call.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Year last passed to showYearHolidays; delHoliday and the update button reload this year.
        /// </summary>
        private int year;
        /// <summary>
        /// Table bound to the grid. Its columns are added without a type, so each holds a string,
        /// and fixe holds the text of a bool.
        /// </summary>
        private DataTable holidays;
        /// <summary>
        /// Last result of ReadHolidays, or null when that read threw.
        /// </summary>
        private HolidayBaseCollection allHolidays;
        /// <summary>
        /// Name of the view showPopUp last put in the container; showPopUp checks it so that a
        /// second press of the change button closes the pop-up.
        /// </summary>
        private string previousHelpMenu;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.GridControl gridControlHolidays;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDay;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnYear;
        private DevExpress.XtraScheduler.UI.RepositoryItemMonth repositoryItemMonth1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChange;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditYEar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSync;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        public AddHolidays(AccessTrack acTrackRef)
        {
            // The designer controls must exist before the navigator and the combo boxes below are
            // set.
            InitializeComponent();

            //Associamos al componente actual la referencia al AccessTrack, que es la que nos 
            //de acceso a la antigua aplicación
            this.atAccessTrack = acTrackRef;

            // getHolidays reads by the navigator's date, so it starts at today.
            dateNavigator1.SelectionStart = DateTime.Now;
            this.year = DateTime.Now.Year;
            RepositoryItemComboBox yearCombo = new RepositoryItemComboBox();
            
            // Ten entries, from year-5 up to year+4, go into yearCombo, whose change handler is
            // YearCombo_SelectedValueChanged.
            for (int i = this.year - 5; i < this.year + 5; i++)
            {
                yearCombo.Items.Add(i);
            }
            yearCombo.SelectedValueChanged += YearCombo_SelectedValueChanged;

            // The saved year from the settings is set before the first load, so the grid opens on
            // that year.
            comboBoxEditYEar.EditValue = Properties.Settings.Default.HolidayYearForList;
            yearCombo.SelectedValueChanged += YearCombo_SelectedValueChanged;
            showYearHolidays(Convert.ToInt32(comboBoxEditYEar.EditValue));

            comboBoxEditYEar.Properties.AutoComplete = false;
            // The on-screen list is refilled after the first load with four years, from two before
            // up to one after the current year, because the loop stops before Year+2.
            comboBoxEditYEar.Properties.Items.Clear();

            DateTime currentDate = DateTime.Now;
            for(int i = currentDate.Year-2 ; i < currentDate.Year+2 ; i++)
	 		{
                comboBoxEditYEar.Properties.Items.Add(i);
            }
        }

        private void YearCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means no item is chosen, so nothing happens. Otherwise the
            // navigator keeps its month and day in the chosen year and the list is reloaded for
            // that year.
            if (((RepositoryItemComboBox)sender).SelectedIndex != -1)
            {
                int selectedYear = System.Int32.Parse(((RepositoryItemComboBox)sender).SelectedItem.ToString());
                dateNavigator1.SelectionStart = new DateTime(selectedYear, dateNavigator1.SelectionStart.Month, dateNavigator1.SelectionStart.Day);
                showYearHolidays(selectedYear);
            }
        }

        public override void Refresh()
        {
            // Besides the base repaint, reloads the grid for the year shown in the combo box.
            base.Refresh();
            showYearHolidays(Convert.ToInt32(comboBoxEditYEar.EditValue));
        }

        //Actualiza la lista con los festivos
        public DataTable getHolidays() {
            try
            {
                // Reads the holidays for the navigator's date and copies them into a new
                // seven-column table in the order day, month, year, fixe, name, desc, id.
                // HolidayPopUp reads rows by these positions, with 4 as the name and 6 as the id.
                // This call also overwrites allHolidays.
                allHolidays = atAccessTrack.ReadHolidays(dateNavigator1.SelectionStart);
            }
            catch (Exception e)
            {
                // On a failed read the error is logged, allHolidays is set to null and an alert is
                // shown, so the table below comes back with columns but no rows.
                atAccessTrack.writeDebugLog(e.ToString());
                allHolidays = null;
                FormAlert formAlert1 = new FormAlert(this.atAccessTrack, atAccessTrack.FormMain, AccessLogic.FormAlert.ALERT_INCORRECTINFO_ID);
                formAlert1.setInfoLabelText(atAccessTrack.RM.GetString("sexception014", atAccessTrack.CurrentCulture));
                formAlert1.ShowDialog();
            }
            
            DataTable holidays = new DataTable();
            holidays.Columns.Add("day");
            holidays.Columns.Add("month");
            holidays.Columns.Add("year");
            holidays.Columns.Add("fixe");
            holidays.Columns.Add("name");
            holidays.Columns.Add("desc");
            holidays.Columns.Add("id");
            
            Holiday h;
            if (allHolidays != null)
            {
                foreach (BaseInterval bi in allHolidays)
                {
                    // Each interval's Boundary is cast to Holiday; the fields read below come from
                    // it.
                    h = (Holiday)bi.Boundary;

                    Boolean fixe;
                    if (h.Fixed)
                        fixe = true;
                    else
                        fixe = false;

                    // Values go in the column order above. The id is kept as text, and that text
                    // is what delHoliday and the pop-up pass back to the store.
                    holidays.Rows.Add(h.Day,h.Month,h.Year,fixe,h.Name,h.Description,h.Id.ToString() );
                }
            }
            return holidays;
        }

        //Asigna la referencia a formMain
        public void setFormMainReference(FormMain fm) 
        { 
            this.main = fm;
        }

        //Muestra el calendario con las fechas de festivos del año que le indiquemos	
        public void showYearHolidays(int year) {
            // The year is recorded first. The navigator moves to the first day only when it is
            // outside that year, so a date the user picked within the year is kept. This move must
            // come before getHolidays, which reads by the navigator's date.
            this.year = year;

            DateTime firstDayInYear = Utilities.GetFirstDayOfYear(year);

            if (this.dateNavigator1.SelectionStart.Year != year)
                this.dateNavigator1.SelectionStart = firstDayInYear;

            this.gridControlHolidays.Focus();

            this.holidays = this.getHolidays();
            // Each call binds a newly built table and drops the previous one.
            this.gridControlHolidays.DataSource = this.holidays.DefaultView;
        }

        private void dateNavigator1_SelectionChanged(object sender, EventArgs e)
        {

            
        }

        // Obtiene fila seleccionada de la tabla
        private DataTable getSelectedRowsData(DataRow[] rows) {

            // Copies the given rows into a new table with the same seven columns, and null gives
            // an empty table. Rows.Add takes each ItemArray in that column order.
            DataTable holidaysSelected = new DataTable();
            holidaysSelected.Columns.Add("day");
            holidaysSelected.Columns.Add("month");
            holidaysSelected.Columns.Add("year");
            holidaysSelected.Columns.Add("fixe");
            holidaysSelected.Columns.Add("name");
            holidaysSelected.Columns.Add("desc");
            holidaysSelected.Columns.Add("id");


            if (rows != null)
            {
                foreach (DataRow r in rows)
                {
                    holidaysSelected.Rows.Add(r.ItemArray);
                }
            }
            return holidaysSelected;
        }

        // Botón para cerrar
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
           // Replaces this screen with an empty view in the main container.
           main.setContainerInfoView(new EmptyViewInfo());
        }

        // Función para mostrar el pop-up
        public void showPopUp(bool grid) {

            // Works as a toggle for the change button: when the pop-up was the last view shown and
            // grid is false, an empty view goes in instead. A grid call always opens the pop-up.
            // The pop-up gets either the rows matching the navigator's date or null, and null
            // gives it one blank tab for a new holiday.
            if (!"HolidayPopUp".Equals(this.previousHelpMenu) || grid == true)
            {
                
                HolidayPopUp pop = new HolidayPopUp(this.atAccessTrack, this.main);
                string day;
                string name = atAccessTrack.RM.GetString("gridColumnIdPopup3", atAccessTrack.CurrentCulture);
                
                if (grid)
                {
                    // Reads the holidays again and keeps those on the navigator's date; each match
                    // becomes one tab in the pop-up.
                    // The columns hold strings, so the date is compared as quoted text.
                    DataRow[] selectedHolidays = getHolidays().Select("day = '" + dateNavigator1.SelectionStart.Day + "' and month = '" + dateNavigator1.SelectionStart.Month + "' and year = '" + dateNavigator1.SelectionStart.Year + "'");
                                        
                    // When no row matches, the array is empty rather than null, so the pop-up
                    // opens with no tab and its add button supplies one.
                    pop.AddDataToForm(selectedHolidays, dateNavigator1.SelectionStart.Day, dateNavigator1.SelectionStart.Month, dateNavigator1.SelectionStart.Year, this);
                    day = dateNavigator1.SelectionStart.Day+"";
                }
                else {
                    pop.AddDataToForm(null, dateNavigator1.SelectionStart.Day, dateNavigator1.SelectionStart.Month, dateNavigator1.SelectionStart.Year, this);
                    day = dateNavigator1.SelectionStart.Day.ToString();
                }
             
                // Shows the pop-up, records it for the toggle check above and points the help menu
                // at the holidays entry.
                main.setContainerInfoView(pop);
                this.previousHelpMenu = "HolidayPopUp";

                main.helpMenu.Clear();
                main.helpMenu.AddItem(this.main.ribbonControl1.GetLocRM().GetString("holidaysadmin", this.main.ribbonControl1.CultureInf), "HolidayPopUp");
                
            }
            else {
                // The pop-up was already up and no grid call was made, so it is replaced by an
                // empty view.
                main.setContainerInfoView(new EmptyViewInfo());
                this.previousHelpMenu = "EmptyViewInfo";
            }
        }

        // Función para mostrar el pop-up
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // A double click on the grid always opens the pop-up for the navigator's date with the
            // matching holidays.
            this.showPopUp(true);
        }

        // Función para añadir un festivo
        public string addHoliday(int day, int month, int year, bool fixe, string name, string desc) {

            string result;

            // Inserts through the store and then reloads the inserted holiday's year, which also
            // moves the navigator into that year. The store's result is returned as is, and
            // HolidayPopUpData keeps it as the new id.
            result = this.main.AccessTrack.InsertHoliday(day, month, year, fixe, name, desc);

            showYearHolidays(year);

            return result;
        }
        // Función para cambiar un festivo
        public int updateHoliday(string id, int day, int month, int year, bool fixe, string name, string desc)
        {
            // Same pattern as addHoliday: store update, reload of the given year, and the store's
            // count returned.
            int updated = this.main.AccessTrack.UpdateHoliday(id, day, month, year, fixe, name, desc);

            showYearHolidays(year);

            return updated;
        }
        // Función para borrar un festivo
        public int delHoliday(string id, bool grid, string name) {

            string text;
            // Has two modes. With grid true, it asks with a fixed message, deletes the focused
            // row's id and removes the selected grid rows without a reload, and id and name are
            // ignored. With grid false, name is the confirm text, the id is deleted and the year
            // reloaded. It returns the store's count, which is 0 when no row is focused or the
            // user cancels.
            int deleted = 0;

            FormAlert myAlert = new FormAlert(this.atAccessTrack, this.atAccessTrack.FormMain, FormAlert.ALERT_CONFIRM_ID);
            if (grid)
            {
                if (gridView1.FocusedRowHandle < 0)
                {
                    return 0;
                }
               text = this.atAccessTrack.RM.GetString("sconfirm003g", this.atAccessTrack.CurrentCulture);
               myAlert.setInfoLabelText(text);
                // Under Mono the open dialog refreshes this screen, which reloads the list and
                // focuses its first row; the row the user focused is focused again.
                int focusedRow = gridView1.FocusedRowHandle;

                if (myAlert.ShowDialog() == DialogResult.OK)
                {
                    gridView1.FocusedRowHandle = focusedRow;
                    deleted = this.main.AccessTrack.DeleteHoliday(this.gridView1.GetFocusedRowCellValue("id").ToString());
                    // Only the grid view loses the row; the bound table is not read again here.
                    this.gridView1.DeleteSelectedRows();
                }
            }
            else {
                text = name;
                myAlert.setInfoLabelText(text);

                if (myAlert.ShowDialog() == DialogResult.OK)
                {
                    deleted = this.main.AccessTrack.DeleteHoliday(id);
                    showYearHolidays(year);
                    // After a pop-up delete the delete button stays off until something enables it
                    // again.
                    simpleButtonDel.Enabled = false;     
                }
            }

            return deleted;
            }

        // Botón borrar
        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            // Grid mode: deletes the focused row after confirmation.
            this.delHoliday(null, true, null);
        }

        // Actualizar días
        private void simpleButtonUpdate_Click(object sender, EventArgs e) {

            // Reloads for the navigator's year. That call sets this.year to the same year, so the
            // second call reloads the same year again.
            this.getHolidays();
            this.showYearHolidays(dateNavigator1.SelectionStart.Year);
            
            showYearHolidays(year);
        }

        //Proveedor de la ayuda
        private void getHelpMenu(object sender, EventArgs e) { }

        private void simpleButtonChange_Click(object sender, EventArgs e) {

            // Without grid, the pop-up opens with one blank tab for the navigator's date, or
            // closes if it is already up.
            showPopUp(false);
        }

        // Botón sincronizar siguiente año
        private void simpleButtonSync_Click(object sender, EventArgs e)
        {
            int result;
            // Copies the focused holiday into the year after the navigator's year. A count of rows
            // with the same day, month, next year and name decides the outcome: 0 inserts the copy
            // and shows a message with that year, and any other count shows a message that it is
            // already there. Example: day 1, month 5, navigator year Y checks and inserts day 1,
            // month 5 of Y+1.
            if (this.gridView1.FocusedRowHandle < 0)
                return;
            // The focused holiday's day and month, in the year listed.
            int day = Convert.ToInt32(this.gridView1.GetFocusedRowCellValue("day")), month = Convert.ToInt32(this.gridView1.GetFocusedRowCellValue("month"));
            string query = "SELECT COUNT(Id) FROM ACT_SpecialDays WHERE DAY = @Day AND MONTH = @Month AND YEAR = @Year AND Name = @Name";
            // Values travel as SqlParameters. The scalar is cast straight to int, which matches
            // what COUNT returns on SQL Server.
            result = (int)SqlHelper.ExecuteScalar(this.main.AccessTrack.ConnectionString, CommandType.Text, query,
                                                   new SqlParameter("@Day", day),
                                                   new SqlParameter("@Month", month),
                                                   new SqlParameter("@Year", dateNavigator1.SelectionStart.Year + 1),
                                                   new SqlParameter("@Name", this.gridView1.GetFocusedRowCellValue("name").ToString()));
            //Si ya está añadido no hace nada
            if (result == 0)
            {
                // Fixed or not, the holiday goes into the next year.
                int newId = Convert.ToInt32(this.main.AccessTrack.InsertHoliday(day, month, dateNavigator1.SelectionStart.Year + 1, Convert.ToBoolean(this.gridView1.GetFocusedRowCellValue("fixe").ToString()), this.gridView1.GetFocusedRowCellValue("name").ToString(), this.gridView1.GetFocusedRowCellValue("desc").ToString()));
                
                // The message is shown only when the insert result converts to a nonzero number.
                if (newId != 0)
                    MessageBox.Show(atAccessTrack.RM.GetString("sexception015", atAccessTrack.CurrentCulture) + " " + Convert.ToString(dateNavigator1.SelectionStart.Year + 1));
            }
            else
            {
                MessageBox.Show(atAccessTrack.RM.GetString("sexception016", atAccessTrack.CurrentCulture) + " " + Convert.ToString(dateNavigator1.SelectionStart.Year + 1));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
