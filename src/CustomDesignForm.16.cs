/*
 * A DevExpress report designer form whose layout restore checks the design panel's report file
 * name for four known report names. Each check is independent, and a block runs only if the name
 * matches and its .repx layout file exists. Inside the shared lock, a matching block loads that
 * layout, shows a copy of the configured login image in a PictureBox, opens the first designer tab
 * and sends the Ctrl+Shift+M chord twice. Saving is overridden with an empty body and never calls
 * the base, so this form writes no layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;


namespace Access.Track
{
    public class CustomDesignForm : XRDesignFormExBase
    {
        public CustomDesignForm()
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        void cia()
        {
        }

        /// <summary>
        /// The empty body without a base call means the base class's layout saving never runs for
        /// this form.
        /// </summary>
        protected override void SaveLayout()
        {

        }

        protected override void RestoreLayout()
        {
            #region load saved layout
            // The folder constant is joined by plain concatenation, so it must end with a path
            // separator for these paths to point inside that folder.
            var gatLayoutFile = Definitions.XTRA_REPORTS_LAYOUTS_FILES_FOLDERPATH + "XtraCustomReport" + ".repx";
            var repgatLayoutFile = Definitions.XTRA_REPORTS_LAYOUTS_FILES_FOLDERPATH + "EntriesAndExitsReportWorkingHours" + ".repx";
            var exactLayoutFile = Definitions.XTRA_REPORTS_LAYOUTS_FILES_FOLDERPATH + "ReportWorkingHoursExact" + ".repx";
            var allLayoutFile = Definitions.XTRA_REPORTS_LAYOUTS_FILES_FOLDERPATH + "ReportWorkingHoursAll" + ".repx";

            // Contains is an ordinal, case-sensitive substring test. A file name containing more
            // than one of the four names would run more than one block.
            if (m_DesignPanel.ReportFileName.Contains("XtraCustomReport") && File.Exists(gatLayoutFile))
            {
                // Serialises the load with any other code that locks on the same shared object.
                lock (Definitions.onSaveLockObjectLayoutFile)
                {
                    m_DesignPanel.LoadLayout(gatLayoutFile);

                    // This PictureBox is found by position: the first child of the first child of
                    // the design panel control. The cast throws if that control is not a
                    // PictureBox, and the indexing throws if either child is missing.
                    var img = (PictureBox)m_DesignPanel.ActiveDocumentView.DesignPanelControl.Controls[0].Controls[0];

                    // The image file name is read from configuration and appended to the image
                    // folder with a forward slash.
                    string imgPath = Definitions.REPORTS_OPEN_LOGIN_IMAGE_FOLDER + "/" + Utils.loadWebSiteConfig(Definitions.LOGIN_IMAGE);

                    // Image.FromFile throws if the file is missing or not an image. A copy is shown
                    // and the image read is disposed, so the file is not kept locked.
                    using (Image file = Image.FromFile(imgPath))
                        img.Image = new Bitmap(file);


                    m_DesignPanel.OpenTab(0);

                    // toggle the designer also when retrieving
                    SendKeys.Send("^+m");
                    // ^+m is Ctrl+Shift+M, queued to the active window. Sending it twice toggles
                    // that command and then toggles it back.
                    SendKeys.Send("^+m");
                }
            }


            if (m_DesignPanel.ReportFileName.Contains("EntriesAndExitsReportWorkingHours") && File.Exists(repgatLayoutFile))
            {
                lock (Definitions.onSaveLockObjectLayoutFile)
                {
                    m_DesignPanel.LoadLayout(repgatLayoutFile);

                    var img = (PictureBox)m_DesignPanel.ActiveDocumentView.DesignPanelControl.Controls[0].Controls[0];

                    string imgPath = Definitions.REPORTS_OPEN_LOGIN_IMAGE_FOLDER + "/" + Utils.loadWebSiteConfig(Definitions.LOGIN_IMAGE);

                    using (Image file = Image.FromFile(imgPath))
                        img.Image = new Bitmap(file);

                    m_DesignPanel.OpenTab(0);
                    m_DesignPanel.EnableUndo(false);
                    m_DesignPanel.EnableUndo(true);

                    // Unlike the other three reports, this one is left on the second tab (index 1)
                    // before the keystrokes are sent.
                    m_DesignPanel.OpenTab(1);
                    
                    // toggle the designer also when retrieving
                    SendKeys.Send("^+m");
                    SendKeys.Send("^+m");
                }
            }

            if (m_DesignPanel.ReportFileName.Contains("ReportWorkingHoursExact") && File.Exists(exactLayoutFile))
            {
                lock (Definitions.onSaveLockObjectLayoutFile)
                {
                    m_DesignPanel.LoadLayout(exactLayoutFile);

                    var img = (PictureBox)m_DesignPanel.ActiveDocumentView.DesignPanelControl.Controls[0].Controls[0];

                    string imgPath = Definitions.REPORTS_OPEN_LOGIN_IMAGE_FOLDER + "/" + Utils.loadWebSiteConfig(Definitions.LOGIN_IMAGE);

                    using (Image file = Image.FromFile(imgPath))
                        img.Image = new Bitmap(file);

                    m_DesignPanel.OpenTab(0);

                    // toggle the designer also when retrieving
                    SendKeys.Send("^+m");
                    SendKeys.Send("^+m");
                }
            }

            // This block uses the same steps as the XtraCustomReport block, but loads this
            // report's own layout file.
            if (m_DesignPanel.ReportFileName.Contains("ReportWorkingHoursAll") && File.Exists(allLayoutFile))
            {
                lock (Definitions.onSaveLockObjectLayoutFile)
                {
                    m_DesignPanel.LoadLayout(allLayoutFile);

                    var img = (PictureBox)m_DesignPanel.ActiveDocumentView.DesignPanelControl.Controls[0].Controls[0];

                    string imgPath = Definitions.REPORTS_OPEN_LOGIN_IMAGE_FOLDER + "/" + Utils.loadWebSiteConfig(Definitions.LOGIN_IMAGE);

                    using (Image file = Image.FromFile(imgPath))
                        img.Image = new Bitmap(file);

                    m_DesignPanel.OpenTab(0);

                    // toggle the designer also when retrieving
                    SendKeys.Send("^+m");
                    SendKeys.Send("^+m");
                }
            }
            #endregion
        }
    }
}
