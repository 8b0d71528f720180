/*
 * Sets up a DevExpress report designer form and tears it down. The constructor calls
 * LoadDesignerSettings first, which hooks a menu-change handler, adds a toolbox library, opens the
 * default report and builds companyLogoReportPath. Only after that does the constructor pass the
 * logo path to Images.SetImage. On each menu change, the handler shows or hides toolbars by name
 * using ConfigSettings and the active tab, then saves and restores the layout. Dispose saves the
 * layout before disposing components.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Reflection;

using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraReports.UserDesigner.Native.Commanding;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using AccessLogic;
using AccessUtils;
using System.IO;
using Logger;

#endregion

namespace Access.Track
{
    public partial class CustomDesignForm : DevExpress.XtraReports.UserDesigner.XRDesignFormExBase
    {
        /// <summary>
        /// Stays null until the end of LoadDesignerSettings. Folder and file name are joined with
        /// no separator added, so "C:\Img\" plus "logo.png" gives "C:\Img\logo.png".
        /// </summary>
        private string companyLogoReportPath;

        /// <summary>
        /// Any exception during setup is caught and passed to DebugBox.ErrorAsync, so the form is
        /// still constructed with whatever setup finished before the failure.
        /// </summary>
        public CustomDesignForm()
        {
            try
            {



                // Required for Visual Studio .NET Windows Forms designer support
                InitializeComponent();

                // Must run before SetImage below, because it assigns companyLogoReportPath.
                LoadDesignerSettings();
                Images.SetImage(
                    reportDesignTool.DesignControl.DefaultPaintStyleName,
                    reportDesignTool.DesignControl.CurrentReport,
                    companyLogoReportPath
                );

                ImageOptions.ImageUri = "file:///" + ConfigSettings.ImagesFolder;
            }
            catch (Exception x)
            {
                DebugBox.ErrorAsync(x);
            }
        }

        /// <summary>
        /// Has no body; Dispose detaches it from ToolboxAssigned.
        /// </summary>
        void reportDesignTool_ToolboxAssigned(object sender, System.EventArgs e)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DebugBox.ErrorAsync("Dispose", MethodBase.GetCurrentMethod());
            if (disposing)
            {
                reportDesignTool.OptionsBehavior.NativePrinting = false;
                reportDesignTool.OptionsBehavior.SerializationOptions.ByValueStringWriting = true;

                // Unsubscribe events
                reportDesignTool.ToolboxAssigned -= new EventHandler(reportDesignTool_ToolboxAssigned);


                // Runs while the design tool and components still exist, before components.Dispose
                // below.
                SaveLayout();
                components.Dispose();

                // execute garbage collection twice.
                GC.Collect();
                // Waiting for finalizers between the two collections lets the second pass reclaim
                // objects that were released by finalizers.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                DebugBox.ErrorAsync("END Dispose", MethodBase.GetCurrentMethod());
            }
            // Runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        private void LoadDesignerSettings()
        {
            DebugBox.ErrorAsync("Design Report" + "Track_Resources.GetConfigParams", MethodBase.GetCurrentMethod());
            // Runs on every menu change, so bar visibility is re-evaluated each time rather than
            // set once.
            reportDesignTool.DesignControl.MenuChanged += delegate (object sender, EventArgs e)
            {
                bool ActiveTabDesignJS = false;
                bool ActiveTabGen = false;
                bool ActiveTabPageSettings = false;
                bool ActiveTabDesign = false;
                bool ActiveTabCode = false;

                try
                {
                    // Tab indexes 0 to 4 each set one flag. An index outside that range, or an
                    // exception while reading it, leaves every flag false, and the Edit bar then
                    // follows its config setting.
                    if (reportDesignTool.ActiveTabIndex == 0)
                        ActiveTabGen = true;
                    if (reportDesignTool.ActiveTabIndex == 1)
                        ActiveTabPageSettings = true;
                    if (reportDesignTool.ActiveTabIndex == 2)
                        ActiveTabDesign = true;
                    if (reportDesignTool.ActiveTabIndex == 3)
                        ActiveTabDesignJS = true;
                    if (reportDesignTool.ActiveTabIndex == 4)
                        ActiveTabCode = true;
                }
                catch (Exception) { }

                // Bar names must match exactly. Bars with any other name keep their current
                // visibility.
                for (int i = 0; i < reportDesignTool.MenuManager.Bars.Count; i++)
                {
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "File")
                    {
                        reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerFileMenuIsVisible;
                    }
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "Edit")
                    {
                        // The Edit bar is forced hidden on tabs 0, 1, 3 and 4. Only on tab 2, or
                        // when no flag is set, does it follow DesignerEditMenuIsVisible.
                        if (ActiveTabGen || ActiveTabCode || ActiveTabPageSettings || ActiveTabDesignJS)
                        {
                            reportDesignTool.MenuManager.Bars[i].Visible = false;
                        }
                        else
                        {
                            reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerEditMenuIsVisible;

                        }
                    }
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "Pointer")
                        reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerPointerMenuIsVisible;
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "Standard")
                        reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerStandardMenuIsVisible;
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "Text Formatting")
                        reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerTextFormattingMenuIsVisible;
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "BarTools")
                        reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerBarToolsMenuIsVisible;
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "Tools")
                        reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerToolsMenuIsVisible;
                    if (reportDesignTool.MenuManager.Bars[i].BarName == "Context")
                        reportDesignTool.MenuManager.Bars[i].Visible = ConfigSettings.DesignerContextMenuIsVisible;

                }


                // Applied after the visibility loop, so the saved layout reflects the bars just
                // shown or hidden.
                SaveLayout();
                RestoreLayout();

            };

            // Built from the process's current directory. For example, "C:\App" and "tb.xml" give
            // "C:\App\tb.xml".
            string toolboxLibraryPath = System.IO.Directory.GetCurrentDirectory() + "\\" + Track_Resources.GetConfigParams()["DevexpresToolboxLibrary"];
            if (!File.Exists(toolboxLibraryPath))
            {
                // A fixed fallback path, used only when the configured file is not in the current
                // directory.
                toolboxLibraryPath = @"C:\Temp\Libraries\GAp-steric.k80";
            }

            // With neither file present, the configured value itself is passed to AddToolbox as
            // the path.
            if(File.Exists(toolboxLibraryPath))
                reportDesignTool.AddToolbox(toolboxLibraryPath, false);
            else
                reportDesignTool.AddToolbox(Track_Resources.GetConfigParams()["DevexpresToolboxLibrary"], false);

            // Opened after the toolbox is added, so the toolbox is already in place when the
            // report loads.
            reportDesignTool.OpenReport(ConfigSettings.DefaultReport);

            string imagesFolder = ConfigSettings.ImagesFolder;
            string logoFile = Track_Resources.GetConfigParams()["CompanyLogoFile"];
            // A value containing a colon, such as "D:\logo.png", is treated as already absolute,
            // so no folder is prepended.
            string logoFolder = logoFile.Contains(":") ? "" : imagesFolder;
            companyLogoReportPath = logoFolder + logoFile;
        }

        /// <summary>
        /// These overrides only call the base class. They are the layout hooks that the menu
        /// handler and Dispose invoke.
        /// </summary>
        protected override void SaveLayout()
        {
            base.SaveLayout();
        }
        protected override void RestoreLayout()
        {
            base.RestoreLayout();
        }
    }
}
