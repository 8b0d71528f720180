/*
 * Edits one scheduled service, new or existing, inside FormMain's detail area. The service to edit
 * is passed in through main.currentServiceId and main.currentService. This control reads them on
 * load and sets the id back to -1 on close, save and dispose. On load, AddServiceDataToForm reads
 * the service and fills the type lookup, and the other editors are then filled from
 * main.currentService. Saving sends every field to serviceController.AddEditService, shows the
 * service list again and starts the saved service. setFormMainReference has to be called before
 * the control loads, because Load reads main.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using Access.Track.Properties;
using AccessLogic;
using System.Collections.Generic;
using AccessUtils;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Linq;
using DevExpress.XtraLayout;
using Access.Track.Helpers;


namespace Access.Track
{
    public partial class DetailService : System.Windows.Forms.UserControl
    {
        private FormMain main;
        /// <summary>
        /// Id returned by AddEditService as text, then handed to InitService.
        /// </summary>
        private string _idService;
        private string previousHelpMenu;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.TimeEdit timeEdit;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditType;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEditRepeat;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SpinEdit spinEditNumberDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSpin;
        private DevExpress.XtraEditors.CheckEdit checkEditActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TimeEdit timeEditDurationRepeat;
        private DevExpress.XtraEditors.TimeEdit timeEditTimeToRepeat;
        private DevExpress.XtraEditors.CheckEdit checkEditRepeatTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditProccessEmployeeData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        public DetailService(AccessTrack acTrackRef)
        {
            InitializeComponent();
            
            this.atAccessTrack = acTrackRef; 

            // Seven dropdown rows, as many as the day names used in
            // checkedComboBoxEdit_EditValueChanged.
            checkedComboBoxEdit.Properties.DropDownRows = 7;
            // Attached in code, so the handler runs for every later change of the checked days,
            // including the ones made by Load.
            checkedComboBoxEdit.EditValueChanged += checkedComboBoxEdit_EditValueChanged;
        }

        //Carga recursos de idioma y configura parámetros del componente
        private void DetailService_Load(object sender, EventArgs e)
        {
            // Reads the service being edited (currentServiceId) into main.currentService; -1 gives a new one.
            AddServiceDataToForm(main.currentServiceId.ToString());

            //Si estamos editando un servicio => cargar los datos asociados al mismo en la interfaz
            if (main.currentServiceId > 0)
            {
                // An existing service keeps its type. Only ids of 0 or below, as with a new
                // service at -1, leave the lookup enabled.
                lookUpEditType.Enabled = false;
            }

            // The service stores its days in one value. GetDaysForServices turns that value into
            // the checked-combo value, and SetDaysForServices turns it back on save.
            checkedComboBoxEdit.EditValue = ReflectionHelpers.GetDaysForServices(main.currentService.Days);

            // These reads rely on main.currentService having been set by AddServiceDataToForm
            // above.
            checkEditActive.Checked = Convert.ToBoolean(main.currentService.Enabled);
            dateEdit.EditValue = main.currentService.ExecDate;
            timeEdit.EditValue = main.currentService.ExecTime;
            checkEditRepeat.EditValue = main.currentService.Repeat;
            checkEditProccessEmployeeData.EditValue = main.currentService.ProccessEmployeeData;
            checkEditRepeatTime.EditValue = main.currentService.RepeatTime;
            timeEditTimeToRepeat.EditValue = main.currentService.TimeToRepeat;
            timeEditDurationRepeat.EditValue = main.currentService.RepTimetimeSpan;
            spinEditNumberDays.EditValue = main.currentService.NumberDaysBack;
            
            textEditName.Select();
        }

        //Asocia la referencia en detailservice a formmain
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        //Evento que se produce cuando pulsamos el botón de cerrar detailservice
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting the id to -1 makes the next DetailService opened by ShowService's new button
            // start blank. The detail area is then emptied.
            this.main.currentServiceId = -1;
            main.setDetailEditorServices(new emtpyControl());
        }

        //Función que se dispara cuando pulsamos el botón aceptar de detailservice
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty: the box is cleared, an alert is shown
            // and nothing is saved.
            if (textEditName.Text != null && textEditName.Text.Trim().Length > 0)
            {
                // When no type is chosen, type 0 is sent.
                if (lookUpEditType.EditValue == null)
                    lookUpEditType.EditValue = 0;
                
                // The fields go in this order. The repeat duration goes as its edit value's text,
                // and the date and times go as DateTime values.
                _idService = Main.serviceController.AddEditService(textEditName.Text,
                                                       Convert.ToInt32(lookUpEditType.EditValue),
                                                       ReflectionHelpers.SetDaysForServices(checkedComboBoxEdit.EditValue),
                                                       checkEditActive.Checked,
                                                       dateEdit.DateTime,
                                                       Convert.ToBoolean(checkEditRepeat.EditValue),
                                                       Convert.ToBoolean(checkEditProccessEmployeeData.EditValue),
                                                       timeEdit.DateTime,
                                                       timeEditDurationRepeat.EditValue.ToString(),
                                                       timeEditTimeToRepeat.DateTime,
                                                       Convert.ToInt32(spinEditNumberDays.Value));

                

                // After the save, the list view replaces this one, the id is set back to -1, the
                // detail area is emptied and the saved service is started by its id.
                this.main.setContainerInfoView(new ShowService(this.atAccessTrack));
                this.main.currentServiceId = -1;
                this.main.setDetailEditorServices(new emtpyControl());
                this.main.serviceController.InitService(_idService);
            }
            else
            {
                textEditName.Text = string.Empty;
                FormAlert myAlert = new FormAlert(this.atAccessTrack, this.atAccessTrack.FormMain, FormAlert.ALERT_INCORRECTINFO_ID);
                myAlert.setInfoLabelText(this.atAccessTrack.RM.GetString("sexception007", this.atAccessTrack.CurrentCulture));
                myAlert.ShowDialog();
            }
        }
        //Carga los datos del servicio en la interfaz de detailservice
        public int AddServiceDataToForm(string idService)
        {
            // Reads the service when an id is given; Load passes currentServiceId as text, -1 for
            // a new one. When the service has a type, this method loads twelve type icons, puts
            // the type's description in the name box and binds the lookup to the visible types,
            // with the current one selected. Without a service, every day is checked. The method
            // always returns 0.
            if (idService != null)
            {
                main.currentService = this.atAccessTrack.ReadService(idService);
            }

            if (main.currentService != null)
            {
                int selectedIndex = 0;
                if (main.currentService.Type != null)
                {
                    imageCollection1.Images.Add(Resources.folder1_16x16);
                    imageCollection1.Images.Add(Resources.welcome_16x16);
                    imageCollection1.Images.Add(Resources.users_16x16);
                    imageCollection1.Images.Add(Resources.report_task_16x16);
                    imageCollection1.Images.Add(Resources.database_online1_16x16);
                    imageCollection1.Images.Add(Resources.clock_start_16x16);
                    imageCollection1.Images.Add(Resources.cloud_into1_16x16);
                    imageCollection1.Images.Add(Resources.cloud_into2_16x16);
                    imageCollection1.Images.Add(Resources.cloud_into3_16x16);
                    imageCollection1.Images.Add(Resources.clock_chart_16x16);
                    imageCollection1.Images.Add(Resources.ico_library_16x161);
                    imageCollection1.Images.Add(Resources.cloud_into5_16x16);

                    

                    textEditName.Text = main.currentService.Type.Description;
                    
                    List<ServiceType> serviceTypes = new List<ServiceType>();
                    foreach (ServiceType st in this.atAccessTrack.GetServiceTypesList().Where(item => item.Visible == 1))
                    {
                        serviceTypes.Add(st);

                        if (st.Type_Id == main.currentService.Type.Type_Id)
                        {
                            // The index counts only the visible types: with visible types A and C
                            // and a current type C, selectedIndex is 1. If nothing matches, it
                            // stays 0.
                            selectedIndex = serviceTypes.Count - 1;
                        }
                    }
                    lookUpEditType.Properties.DataSource = serviceTypes;
                    lookUpEditType.Properties.ValueMember = "Type_Id";
                    lookUpEditType.Properties.DisplayMember = "Description";
                    // Guards the empty list, where index 0 would be out of range.
                    if (serviceTypes.Count > selectedIndex)
                    {
                        lookUpEditType.ItemIndex = selectedIndex;
                    }
                }
            }
            else
            {
                checkedComboBoxEdit.CheckAll();
            }
            return 0;
        }

        #region DisposeControls
        //Dispose para los controles de DetailService
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Each Dispose call also sets currentServiceId back to -1, whatever disposing is.
            main.currentServiceId = -1;
            base.Dispose(disposing);
        }
        #endregion DisposeControls
        private void checkedComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            CheckedComboBoxEdit cbe = (sender as CheckedComboBoxEdit);
            // Reacts only when item 0 is the selected item. If item 0 is now in any state other
            // than Unchecked, every item is checked, and the edit value is set to empty while the
            // delimiter is blank, after which the comma delimiter is restored. If item 0 was
            // unchecked, an alert is shown and the value is set back to all seven day names.
            switch (cbe.SelectedIndex)
            {
                case 0:
                    // CheckState is compared by its name as text.
                    if (!cbe.Properties.Items[0].CheckState.ToString().Equals("Unchecked"))
                    {
                        cbe.CheckAll();
                        cbe.Properties.EditValueDelimiter = String.Empty;
                        cbe.EditValue = String.Empty;
                        cbe.Properties.EditValueDelimiter = ",";
                        return;
                    }
                    if (cbe.Properties.Items[0].CheckState.ToString().Equals("Unchecked"))
                    {
                        FormAlert formAlert = new FormAlert(atAccessTrack, main, FormAlert.ALERT_INCORRECTINFO_ID);
                        formAlert.setInfoLabelText(atAccessTrack.RM.GetString("sexception003", atAccessTrack.CurrentCulture));
                        formAlert.ShowDialog();
                        // The seven day names are joined with the comma delimiter restored above.
                        cbe.EditValue = "Segunda-Feira,Terça-Feira,Quarta-Feira,Quinta-Feira,Sexta-Feira,Sábado,Domingo";
                        return;
                    }
                    break;
            }
        }
    }
}
