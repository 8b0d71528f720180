/*
 * A docked panel for recording entries and exits by hand. The user picks a device, checks groups
 * and/or employees and enters entry and exit counts, and Add sends these to
 * NotALC.getPanelAddCountPeopleManualValues(). The constructor only builds the controls.
 * SetFormMainReference must be called afterwards to fill the two lists and the device lookup. Only
 * the two-argument overload sets _fDefault, and the Cancel handler hides the dock panel through
 * it.
 */
using AccessLogic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;
using System;
using System.Windows.Forms;

namespace Access.Track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PanelAddCountPeopleManualValues : DevExpress.XtraEditors.XtraUserControl
    {
        FormMain main;
        private FormDefault _fDefault;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlGroups;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditDevices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SpinEdit spinEditnumberEntries;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit spinEditnumberExits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        public PanelAddCountPeopleManualValues(AccessTrack acTrackRef )
        {
            //
            // Required for Windows Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the device lookup's columns and binds it to the devices returned for this
        /// computer's name. The Add button is enabled only when at least one device row exists, so
        /// nothing can be submitted without a device.
        /// </summary>
        private void GetLookUpEditDevices()
        {
            //Apaga da look up edit
            while (lookUpEditDevices.Properties.Columns.Count > 0)
                lookUpEditDevices.Properties.Columns.RemoveAt(0);

            // Each header from the model becomes a column's field name, and every column gets the
            // caption "Device".
            foreach (string colHeader in ModelPanelAddCountPeopleManualValues.GetGridColHeaders())
                lookUpEditDevices.Properties.Columns.Add(new LookUpColumnInfo(colHeader, "Device", 10, DevExpress.Utils.FormatType.None, "", true,
                                                              DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None));

            lookUpEditDevices.Properties.LookUpItemWidth = 300;
            lookUpEditDevices.Properties.ShowHeader = true;
            lookUpEditDevices.Properties.ShowFooter = false;

            // DefaultView wraps the returned table, so the lookup reads that table's rows
            // directly.
            lookUpEditDevices.Properties.DataSource = NotALC.getPanelAddCountPeopleManualValues().GetDevicesComputerUsingLookUpIndependentCounters(0, Environment.MachineName).DefaultView;

            // EditValue holds the row's Id rather than the displayed Name, and Add passes that Id
            // on as a string.
            lookUpEditDevices.Properties.DisplayMember = "Name"; // This is what will be displayed
            lookUpEditDevices.Properties.ValueMember = "Id"; // This is the actual value
            lookUpEditDevices.Text = "";

            if (lookUpEditDevices.Properties.GetDataSourceRowCount() > 0)
            {
                // Selecting index 0 gives EditValue the first device's Id, so Add works without
                // the user picking a device.
                lookUpEditDevices.ItemIndex = 0;
                lookUpEditDevices.Enabled = true;
                simpleButtonAdd.Enabled = true;
            }
            else
            {
                lookUpEditDevices.Enabled = false;
                simpleButtonAdd.Enabled = false;
            }
        }

        /// <summary>
        /// Metodo que pode ser usado para adicionar mais inicializacoes
        /// </summary>
        public void SetFormMainReference(FormMain fm)
        {
            main = fm;
            // Each list item stores the row's Id as its value and the Name text as its caption, so
            // CheckedItems passed on Add carry the Ids.
            foreach (System.Data.DataRow group in fm.AccessTrack.ReadGroups().Rows)
                checkedListBoxControlGroups.Items.Add(group["Id"], Convert.ToString(group["Name"]));
            foreach (System.Data.DataRow employee in fm.AccessTrack.ReadEmployees().Rows)
                checkedListBoxControlEmployees.Items.Add(employee["Id"], Convert.ToString(employee["Name"]));
            GetLookUpEditDevices();
        }

        /// <summary>
        /// Use this overload when the panel must be closable, because Cancel and a successful Add
        /// both reach _fDefault.
        /// </summary>
        public void SetFormMainReference(FormMain mainForm, FormDefault fDefault)
        {
            SetFormMainReference(mainForm);
            _fDefault = fDefault;
        }

        private void simpleButtonAdd_Click(object sender, System.EventArgs e)
        {
            // With no device selected, EditValue is null and the click does nothing, with no
            // message shown.
            if (lookUpEditDevices.EditValue != null)
            {
                // IsFloatValue is false on both spin editors, so the decimal values hold whole
                // numbers before the int casts.
                NotALC.getPanelAddCountPeopleManualValues().SetValuePeopleCounter(checkedListBoxControlGroups.CheckedItems, checkedListBoxControlEmployees.CheckedItems, lookUpEditDevices.EditValue.ToString(), (int)spinEditnumberEntries.Value, (int)spinEditnumberExits.Value);

                // Shows the messages the model object gathered while storing the counts.
                FormUtils.ShowMessageAccessOK(NotALC.getPanelAddCountPeopleManualValues().GetMessageObjects());

                // Calls the Cancel handler so that a successful Add closes the panel the same way
                // Cancel does.
                simpleButtonCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// Makes the group list behave as single-choice. For example, with groups A and C checked,
        /// selecting B unchecks every group and then checks only B.
        /// </summary>
        private void CheckedListBoxControlGroups_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selection is saved before the unchecking loop and set again afterwards, so the
            // check goes to the item the user chose.
            object selectedItem = checkedListBoxControlGroups.SelectedItem;

            //desmarca todos os grupos//
            foreach (CheckedListBoxItem checkedItem in checkedListBoxControlGroups.Items)
            {
                checkedItem.CheckState = CheckState.Unchecked;
            }

            //marca o grupo correspondente ao item seleccionado//
            checkedListBoxControlGroups.SelectedItem = selectedItem;
            // If nothing is selected (index -1), every group stays unchecked.
            if (checkedListBoxControlGroups.SelectedIndex >= 0)
            {
                checkedListBoxControlGroups.SetItemCheckState(checkedListBoxControlGroups.SelectedIndex, CheckState.Checked);
            }
        }

        private void simpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            _fDefault.dockPanelAddCountPeopleManualValues2.Hide();
        }

        /// <summary>
        /// Builds the control tree. Each layout item pairs an editor with its caption, and the Add
        /// and Cancel buttons sit side by side in the bottom row at y = 210.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lookUpEditDevices = new LookUpEdit();
            this.checkedListBoxControlGroups = new CheckedListBoxControl();
            this.checkedListBoxControlEmployees = new CheckedListBoxControl();
            this.spinEditnumberEntries = new SpinEdit();
            this.spinEditnumberExits = new SpinEdit();
            this.simpleButtonAdd = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Text = "Entradas e saídas manuais";
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.checkedListBoxControlGroups.SelectedIndexChanged += new EventHandler(this.CheckedListBoxControlGroups_SelectedIndexChanged);
            this.spinEditnumberEntries.Properties.IsFloatValue = false;
            this.spinEditnumberExits.Properties.IsFloatValue = false;
            this.simpleButtonAdd.Text = "Adicionar";
            this.simpleButtonAdd.Click += new EventHandler(this.simpleButtonAdd_Click);
            this.simpleButtonCancel.Text = "Cancelar";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem9});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem10.Control = this.lookUpEditDevices;
            this.layoutControlItem10.Text = "Dispositivo";
            this.layoutControlItem7.Control = this.checkedListBoxControlGroups;
            this.layoutControlItem7.Text = "Grupo";
            this.layoutControlItem8.Control = this.checkedListBoxControlEmployees;
            this.layoutControlItem8.Text = "Colaboradores";
            this.layoutControlItem1.Control = this.spinEditnumberEntries;
            this.layoutControlItem1.Text = "Entradas";
            this.layoutControlItem2.Control = this.spinEditnumberExits;
            this.layoutControlItem2.Text = "Saídas";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 200);
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 210);
            this.emptySpaceItem2.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem3.Control = this.simpleButtonAdd;
            this.layoutControlItem3.Location = new System.Drawing.Point(100, 210);
            this.layoutControlItem3.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem9.Control = this.simpleButtonCancel;
            this.layoutControlItem9.Location = new System.Drawing.Point(190, 210);
            this.layoutControlItem9.Size = new System.Drawing.Size(90, 26);
            this.Controls.Add(this.groupControlMain);
            this.Size = new System.Drawing.Size(320, 480);
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base control dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
