using AccessLogic;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting.Design;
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
        /// Rebuilds the device lookup. The existing columns are removed first so that a repeated
        /// call does not add a second set.
        /// </summary>
        private void GetLookUpEditDevices()
        {
            int i = 0;

            //Apaga da look up edit
            while (lookUpEditDevices.Properties.Columns.Count > 0)
                lookUpEditDevices.Properties.Columns.RemoveAt(0);

            foreach (string colHeader in ModelPanelAddCountPeopleManualValues.GetGridColHeaders())
                lookUpEditDevices.Properties.Columns.Add(new LookUpColumnInfo(colHeader, "Device", 10, DevExpress.Utils.FormatType.None, "", true,
                                                              DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None));

            lookUpEditDevices.Properties.LookUpItemWidth = 300;
            lookUpEditDevices.Properties.ShowHeader = true;
            lookUpEditDevices.Properties.ShowFooter = false;

            lookUpEditDevices.Properties.DataSource = NotALC.getPanelAddCountPeopleManualValues().GetDevicesComputerUsingLookUpIndependentCounters(0, this.Name).DefaultView;

            lookUpEditDevices.Properties.DisplayMember = "Name"; // This is what will be displayed
            lookUpEditDevices.Properties.ValueMember = "Id"; // This is the actual value
            lookUpEditDevices.Text = "";

            // Selecting the first row gives EditValue a value, which Add needs. With no devices,
            // both the lookup and Add are disabled.
            if (lookUpEditDevices.Properties.GetDataSourceRowCount() > 0)
            {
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
        }

        /// <summary>
        /// This overload must be used before Cancel or a successful Add runs, because both hide the
        /// dock panel through _fDefault.
        /// </summary>
        public void SetFormMainReference(FormMain mainForm, FormDefault fDefault)
        {
            SetFormMainReference(mainForm);
            _fDefault = fDefault;
        }

        private void simpleButtonAdd_Click(object sender, System.EventArgs e)
        {
            // With no device chosen, Add does nothing and shows no message.
            if (lookUpEditDevices.EditValue != null)
            {
                // SpinEdit values are decimal, so the int cast drops any fraction and throws if a
                // value falls outside the int range.
                NotALC.getPanelAddCountPeopleManualValues().SetValuePeopleCounter(checkedListBoxControlGroups.CheckedItems, checkedListBoxControlEmployees.CheckedItems, lookUpEditDevices.EditValue.ToString(), (int)spinEditnumberEntries.Value, (int)spinEditnumberExits.Value);

                // The confirmation is read after the save, so it reflects that call.
                FormUtils.ShowMessageAccessOK(NotALC.getPanelAddCountPeopleManualValues().GetMessageObjects());

                // Reuses the Cancel handler so the panel closes after saving.
                simpleButtonCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// Makes the group list single-choice: every change of selection clears all checks and then
        /// checks only the newly selected group.
        /// </summary>
        private void CheckedListBoxControlGroups_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selection is captured before the checks are cleared so that the same item can be
            // selected again and checked afterwards.
            object selectedItem = checkedListBoxControlGroups.SelectedItem;

            //desmarca todos os grupos//
            foreach (CheckedListBoxItem checkedItem in checkedListBoxControlGroups.CheckedItems)
            {
                checkedItem.CheckState = CheckState.Unchecked;
            }

            //marca o grupo correspondente ao item seleccionado//
            checkedListBoxControlGroups.SelectedItem = selectedItem;
            // With no selection the index is -1, so no group is checked and every group stays
            // unchecked.
            if (checkedListBoxControlGroups.SelectedIndex >= 0)
            {
                checkedListBoxControlGroups.SetItemCheckState(checkedListBoxControlGroups.SelectedIndex, CheckState.Checked);
            }
        }

        private void simpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            _fDefault.dockPanelAddCountPeopleManualValues2.Hide();
        }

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
