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
    /// <summary>
    /// Kept off the Visual Studio toolbox. The only constructor takes an AccessTrack, so the
    /// designer could not create it with a parameterless call.
    /// </summary>
    [ToolboxItem(false)]
    public class VisitorsAddMoviment : XtraUserControl {

        // Variables 
        FormMain main;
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
        
        public VisitorsAddMoviment(AccessTrack acTrackRef) {
            
        }

        /// <summary>
        /// Must be called before Refresh: main is assigned only here, and Refresh dereferences it.
        /// </summary>
        public void setFormMainReference(FormMain fm) {
            main = fm;
        }

        /// <summary>
        /// Repaints through the base class first, then asks the main form to maximise its preview.
        /// It throws NullReferenceException if setFormMainReference has not run.
        /// </summary>
        public override void Refresh() {
            base.Refresh();
            main.setPreviewMaximized();
        }

        private void loadParkingMovementTypes() {

        }

        private void loadDevices() {

        }

        private void dateEditDate_EditValueChanged(object sender, EventArgs e) {
            
        }

        private void setMovimentDevices(bool b) {
            
        }

        private void checkedComboBoxEditDevices_EditValueChanged(object sender, EventArgs e) {
            // Resets the text to black on every change of device selection. Any other colour set
            // on this editor lasts only until the user next edits the selection.
            checkedComboBoxEditDevices.Properties.Appearance.ForeColor = Color.Black;
        }

        private void addMoviment() {
            
        }

        /// <summary>
        /// Components are released only on explicit disposal. On the finalizer path, managed
        /// objects may already be gone, so they are not touched.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            
        }

        private string previousHelpMenu;
       
    }
}
