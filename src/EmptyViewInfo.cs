using DevExpress.XtraEditors;

namespace Access.Track
{
    /// <summary>
    /// Shown in the info view when no screen is open there.
    /// </summary>
    public class EmptyViewInfo : XtraUserControl
    {
    }

    /// <summary>
    /// Shown in the detail area when no editor is open; it closes the area.
    /// </summary>
    public class emtpyControl : XtraUserControl
    {
    }
}
