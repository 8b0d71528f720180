/*
 * Shows the holidays of one date inside the main container, one tab each, and each tab holds a
 * HolidayPopUpData editor. AddDataToForm, called by AddHolidays.showPopUp, stores the date and the
 * owning AddHolidays and builds the tabs from grid rows, or a single blank tab when it gets null.
 * The add button appends more blank tabs for the same date. The editors save or delete through
 * addHoly and remove their own tab through delTabPage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using System.Collections.Generic;

namespace Access.Track
{
    [ToolboxItem(false)]
    public partial class HolidayPopUp : XtraUserControl
    {
        private DataRow[] holidays;
        /// <summary>
        /// Owning screen. Every editor reaches the store through it, so AddDataToForm must set it
        /// before any save or delete.
        /// </summary>
        public AddHolidays addHoly;

        /// <summary>
        /// The date given to AddDataToForm; the add button reuses it for new tabs.
        /// </summary>
        private int selectedDay;
        private int selectedMonth;
        private int selectedYear;
        private FormMain main;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddHoliday;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        
        public HolidayPopUp(AccessTrack acTrackRef, FormMain main)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            
            this.atAccessTrack = acTrackRef;
            this.main = main;

        }

        //Añade fichas de festivos al popUp
        public void AddDataToForm(DataRow[] holi, int day, int month, int year, AddHolidays aH) {

            // The owner and the date are stored before any tab is built, because the editors
            // created below reach them through this pop-up.
            this.addHoly = aH;
            this.holidays = holi;
            this.selectedDay = day;
            this.selectedMonth = month;
            this.selectedYear = year;
            

            if (holidays != null)
            {
                // Rows are read by position in getHolidays' column order: 0 day, 1 month, 2 year,
                // 3 fixe, 4 name, 5 desc, 6 id. The text values are parsed back to numbers, and
                // fixe holds the text of a bool for Convert.ToBoolean. An empty array builds no
                // tab.
                foreach (DataRow row in holidays)
                {
                    XtraTabPage page1 = new XtraTabPage();
                    HolidayPopUpData p = new HolidayPopUpData(this.atAccessTrack, this.main);

                    p.addDataToForm(row.ItemArray[6].ToString(), Int32.Parse(row.ItemArray[0].ToString()),
                                    Int32.Parse(row.ItemArray[1].ToString()), 
                                    Int32.Parse(row.ItemArray[2].ToString()),
                                    Convert.ToBoolean(row.ItemArray[3]), row.ItemArray[4].ToString(), 
                                    row.ItemArray[5].ToString(), page1, this);

                    p.Dock = System.Windows.Forms.DockStyle.Fill;

                    // Each tab is titled with the holiday's name.
                    page1.Text = row.ItemArray[4].ToString();
                    page1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                    page1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
                    page1.Controls.Add(p);

                    xtraTabControl1.TabPages.Add(page1);
                }
            }
            else {
                XtraTabPage page1 = new XtraTabPage();
                HolidayPopUpData p = new HolidayPopUpData(this.atAccessTrack, main);


                // The id -1 is passed and then replaced by null, which HolidayPopUpData's save
                // treats as a holiday not yet stored.
                p.addDataToForm("-1", day, month, year,
                                false, "", "", page1, this);

                p.Dock = System.Windows.Forms.DockStyle.Fill;
                p.idHoliday = null;

                // A blank tab gets the localized title that showPopUp also reads.
                page1.Text = this.atAccessTrack.RM.GetString("gridColumnIdPopup3", this.atAccessTrack.CurrentCulture);
                page1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
                page1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
                page1.Controls.Add(p);

                xtraTabControl1.TabPages.Add(page1);           
            }
        }

        // Borra una tabpage
        public void delTabPage(XtraTabPage tabPage) {

            // Called by an editor after its holiday was deleted; the other tabs stay.
            xtraTabControl1.TabPages.Remove(tabPage);
        }

        // Botón cerrar
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        private void simpleButtonAddHoliday_Click(object sender, EventArgs e)
        {

            // Adds one more blank editor for the stored date, so several new holidays can be
            // entered on the same day.
            XtraTabPage page1 = new XtraTabPage();
            HolidayPopUpData p = new HolidayPopUpData(this.atAccessTrack, this.main);

            p.addDataToForm("-1", selectedDay,
                            selectedMonth, selectedYear,
                            false, "", "", page1, this);

            p.Dock = System.Windows.Forms.DockStyle.Fill;
            p.idHoliday = null;

            page1.Text = this.atAccessTrack.RM.GetString("gridColumnIdPopup3", this.atAccessTrack.CurrentCulture);
            page1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            page1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            page1.Controls.Add(p);

            this.xtraTabControl1.TabPages.Add(page1);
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
