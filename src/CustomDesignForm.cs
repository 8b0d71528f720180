using DevExpress.XtraReports.UserDesigner;

namespace Access.Track
{
	/// <summary>
	/// Report designer window; layout saving and restoring go through the overrides in
	/// CustomDesignForm.DockLayout.cs.
	/// </summary>
	public partial class CustomDesignForm : XRDesignFormExBase
	{
		private System.ComponentModel.IContainer components = null;

		private ExtraReportEditors ExtraReportEditor;
	}
}
