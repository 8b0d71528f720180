/*
 * Edits one holiday in a tab of HolidayPopUp. addDataToForm fills the editors and keeps the id,
 * the tab and the pop-up. Save checks the date and then inserts or updates through the pop-up's
 * addHoly owner. Delete asks the owner to delete and removes this tab once the store reports a
 * deleted row.
 */
using System;
using System.ComponentModel;
using AccessLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Access.Track
{
    [ToolboxItem(false)]
    public partial class HolidayPopUpData : XtraUserControl
    {
        /// <summary>
        /// Null means the holiday is not stored yet. Save then inserts and keeps the returned id,
        /// so a second save on the same tab updates it.
        /// </summary>
        public string idHoliday;
        /// <summary>
        /// The tab this editor lives in, passed to delTabPage on delete.
        /// </summary>
        private XtraTabPage tabPage;
        private HolidayPopUp HoliPopUp;
        private int selectedYear;
        private FormMain main;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.MemoEdit memoEditDescription;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.CheckEdit checkEditFixed;
        private DevExpress.XtraEditors.TextEdit textEditYear;
        private DevExpress.XtraEditors.TextEdit textEditDay;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMonth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

        public HolidayPopUpData(AccessTrack acTrackRef, FormMain main)
        {
            InitializeComponent();

            this.atAccessTrack = acTrackRef;
            this.main = main;
        }

        //Carga los datos del festivo en la ficha
        public void addDataToForm(string id, int day, int month, int year, bool fixe, string name, string desc, XtraTabPage tab, HolidayPopUp hpop)
        {
            this.idHoliday = id;
            this.tabPage = tab;
            this.HoliPopUp = hpop;
            this.selectedYear = year;

            textEditDay.Text = day.ToString();
            // Months map to combo items by position, so month 1 is index 0 and the combo has to
            // list the months in calendar order.
            comboBoxEditMonth.SelectedIndex = month - 1;
            textEditYear.Text = year.ToString();
            checkEditFixed.Checked = fixe;
            textEditName.Text = name;
            memoEditDescription.Text = desc;
        }

        // Guarda el festivo, nuevo o cambiado
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            DateTime d;
            // Joins year, month number and day as text and parses them exactly. Example: year text
            // Y, month index 1 and day 30 gives "Y-2-30", which fails because month 2 has no day
            // 30. The error then goes on the day box and nothing is saved.
            bool valid = DateTime.TryParseExact(this.textEditYear.Text + "-" + (this.comboBoxEditMonth.SelectedIndex + 1) + "-" + this.textEditDay.Text, "yyyy-M-d", null, System.Globalization.DateTimeStyles.None, out d);
            // An empty message clears an error left by an earlier failed save.
            this.dxErrorProvider1.SetError(this.textEditDay, valid ? "" : "Data inválida");
            if (!valid)
                return;
            // An insert keeps the returned id, while an update's count is not used here.
            if (this.idHoliday == null)
                this.idHoliday = this.HoliPopUp.addHoly.addHoliday(d.Day, d.Month, d.Year, this.checkEditFixed.Checked, this.textEditName.Text, this.memoEditDescription.Text);
            else
                this.HoliPopUp.addHoly.updateHoliday(this.idHoliday, d.Day, d.Month, d.Year, this.checkEditFixed.Checked, this.textEditName.Text, this.memoEditDescription.Text);
        }

        // Borra el festivo y su ficha, tras la confirmación
        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            // Pop-up mode of delHoliday: the id is deleted after a confirm that shows the name.
            // The tab goes only for a count above 0, so cancelling keeps it.
            if (this.HoliPopUp.addHoly.delHoliday(this.idHoliday, false, this.textEditName.Text) > 0)
                this.HoliPopUp.delTabPage(this.tabPage);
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
