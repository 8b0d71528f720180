using System.Globalization;
using System.Resources;
using AccessLogic;

namespace Access.Track
{
    /// <summary>
    /// The main window's ribbon; the screens read the language strings through it.
    /// </summary>
    public class LocalizedRibbonControl : DevExpress.XtraBars.Ribbon.RibbonControl
    {
        public AccessTrack AccessTrack { get; set; }

        public ResourceManager GetLocRM()
        {
            return this.AccessTrack.RM;
        }

        public CultureInfo CultureInf { get { return this.AccessTrack.CurrentCulture; } }
    }
}
