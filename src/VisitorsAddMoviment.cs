/*
 * Records a manual movement for a set of visitors on the chosen devices. The constructor fills the
 * movement type lookup and the device list through AccessTrack and sets the date to today and the
 * time to now. The caller supplies the visitors through setVisitors. Adding inserts one movement
 * for each visitor and checked device; when no device is checked it colors the device list red and
 * stops.
 */
using AccessLogic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Access.Track {
    [ToolboxItem(false)]
    public class VisitorsAddMoviment : XtraUserControl {

        // Variables 
        FormMain main;
        /// <summary>
        /// Must be set through setVisitors before adding, and each row must have an Id column.
        /// </summary>
        private DataTable _dtVisitors;

        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonClose;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton simpleButtonAddMoviment;
        private LayoutControlItem layoutControlItem6;
        private DateEdit dateEditDate;
        private LayoutControlItem layoutControlItem4;
        private ImageCollection imageCollection1;
        private CheckedComboBoxEdit checkedComboBoxEditDevices;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem4;
        private TimeEdit timeEdit;
        private LayoutControlItem layoutControlItem8;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit textBoxJust;
        private LookUpEdit lookUpEditMovType;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private AccessTrack acTrack;
        
        public VisitorsAddMoviment(AccessTrack acTrackRef) {
            this.InitializeComponent();
            this.acTrack = acTrackRef;
            this.dateEditDate.EditValue = DateTime.Today;
            this.timeEdit.EditValue = DateTime.Now;
            this.loadMovementTypes();
            this.loadDevices();
        }

        public void setFormMainReference(FormMain fm) {
            main = fm;
        }

        /// <summary>
        /// The visitors the movement is added to (a table with their Id, as the Visitors table gives it).
        /// </summary>
        public void setVisitors(DataTable visitors) {
            this._dtVisitors = visitors;
        }

        public override void Refresh() {
            base.Refresh();
            main.setPreviewMaximized();
        }

        private void loadMovementTypes() {
            this.lookUpEditMovType.Properties.DataSource = this.acTrack.ReadMovementTypes();
            // The lookup starts on the entry type, and its value is the movement type's Id column,
            // as ValueMember sets.
            this.lookUpEditMovType.EditValue = AccessTrack.EntryMovementType;
        }

        private void loadDevices() {
            // Item values are device Ids, passed as the device for each insert; the names are only
            // display text.
            foreach (DataRow row in this.acTrack.ReadDevices().Rows)
                this.checkedComboBoxEditDevices.Properties.Items.Add(row["Id"], Convert.ToString(row["Name"]));
        }

        private void dateEditDate_EditValueChanged(object sender, EventArgs e) {
            
        }

        private void setMovimentDevices(bool hasDevices) {
            // Red while no device is checked.
            checkedComboBoxEditDevices.Properties.Appearance.ForeColor = hasDevices ? Color.Black : Color.Red;
        }

        /// <summary>
        /// Any change to the device list clears the red color set by setMovimentDevices.
        /// </summary>
        private void checkedComboBoxEditDevices_EditValueChanged(object sender, EventArgs e) {
            checkedComboBoxEditDevices.Properties.Appearance.ForeColor = Color.Black;
        }

        /// <summary>
        /// Gathers the checked device Ids; with none checked it marks the list red and inserts
        /// nothing. Otherwise it combines the day from dateEditDate with the time from timeEdit
        /// into one moment. It then inserts one movement per visitor per device, all with the same
        /// type and justification text, so 3 visitors and 2 devices make 6 inserts.
        /// </summary>
        private void addMoviment() {
            System.Collections.ArrayList devices = new System.Collections.ArrayList();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.checkedComboBoxEditDevices.Properties.Items)
                if (item.CheckState == CheckState.Checked)
                    devices.Add(item.Value);
            this.setMovimentDevices(devices.Count > 0);
            if (devices.Count == 0)
                return;
            DateTime date = this.dateEditDate.DateTime.Date + this.timeEdit.Time;
            foreach (DataRow visitor in this._dtVisitors.Rows)
                foreach (object device in devices)
                    this.acTrack.InsertVisitorMovement(Convert.ToInt32(visitor["Id"]), Convert.ToInt32(device), date, Convert.ToInt32(this.lookUpEditMovType.EditValue), this.textBoxJust.Text);
            // The count shown is the number of visitor rows, not the number of inserts.
            XtraMessageBox.Show("Movimento registado para " + this._dtVisitors.Rows.Count + " visitante(s).");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void simpleButtonAddMoviment_Click(object sender, EventArgs e) {
            this.addMoviment();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e) {
            this.main.setDetailEditorServices(new emtpyControl());
        }

        /// <summary>
        /// The lookup displays Name and returns Id, which addMoviment converts to the movement type
        /// number.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.dateEditDate = new DateEdit();
            this.timeEdit = new TimeEdit();
            this.lookUpEditMovType = new LookUpEdit();
            this.checkedComboBoxEditDevices = new CheckedComboBoxEdit();
            this.textBoxJust = new TextEdit();
            this.simpleButtonAddMoviment = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.imageCollection1 = new ImageCollection(this.components);
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Movimento manual";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.dateEditDate.EditValueChanged += new EventHandler(this.dateEditDate_EditValueChanged);
            this.lookUpEditMovType.Properties.DisplayMember = "Name";
            this.lookUpEditMovType.Properties.ValueMember = "Id";
            this.checkedComboBoxEditDevices.EditValueChanged += new EventHandler(this.checkedComboBoxEditDevices_EditValueChanged);
            this.simpleButtonAddMoviment.Text = "Adicionar";
            this.simpleButtonAddMoviment.Click += new EventHandler(this.simpleButtonAddMoviment_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.emptySpaceItem4,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem4.Control = this.dateEditDate;
            this.layoutControlItem4.Text = "Data";
            this.layoutControlItem8.Control = this.timeEdit;
            this.layoutControlItem8.Text = "Hora";
            this.layoutControlItem1.Control = this.lookUpEditMovType;
            this.layoutControlItem1.Text = "Tipo de movimento";
            this.layoutControlItem7.Control = this.checkedComboBoxEditDevices;
            this.layoutControlItem7.Text = "Dispositivos";
            this.layoutControlItem3.Control = this.textBoxJust;
            this.layoutControlItem3.Text = "Justificação";
            this.layoutControlItem6.Control = this.simpleButtonAddMoviment;
            this.layoutControlItem6.TextVisible = false;
            this.emptySpaceItem1.Location = new Point(100, 0);
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Location = new Point(200, 0);
            this.layoutControlItem2.TextVisible = false;
            this.Controls.Add(this.groupControl1);
        }

        private string previousHelpMenu;
       
    }
}
