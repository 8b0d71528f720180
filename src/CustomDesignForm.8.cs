/*
 * Report designer form that overrides layout saving and restoring without calling the base
 * versions, and neither method stores or loads any layout.
 */
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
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
		private void SaveDesignPanelLayout()
		{
		}
		protected override void SaveLayout()
		{
			SaveDesignPanelLayout();
		}
		protected override void RestoreLayout()
		{
		}
	}
}
