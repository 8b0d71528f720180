/*
 * Report designer form that overrides layout save and restore with empty bodies, so its save calls
 * at construction and disposal have no effect.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UserDesigner;

namespace Access.Track
{
	public class CustomDesignForm : XRDesignFormExBase
	{
		public CustomDesignForm()
		{
			this.SaveInitialLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.SaveLayout();
			}
			base.Dispose(disposing);
		}

		private void SaveInitialLayout()
		{
			this.SaveLayout();
		}

		/// <summary>
		/// Empty body replaces the base implementation without calling it.
		/// </summary>
		protected override void SaveLayout()
		{
		}

		protected override void RestoreLayout()
		{
		}
	}
}
