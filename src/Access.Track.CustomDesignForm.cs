/*
 * Report designer form that disposes its design panel with the form and overrides layout saving
 * and restoring with empty bodies, so no designer layout is persisted.
 */
using System;
using DevExpress.XtraReports.UserDesigner;

namespace Access.Track
{
	public class CustomDesignForm : XRDesignFormExBase
	{
		public CustomDesignForm()
		{
			// Deferred to the Load event instead of running in the constructor.
			this.Load += (object sender, EventArgs e) => this.InitializeDesigner();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				XRDesignPanel designPanel = base.DesignPanel;
				if (designPanel != null)
				{
					designPanel.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeDesigner()
		{
		}

		protected override void SaveLayout()
		{
		}

		protected override void RestoreLayout()
		{
		}
	}
}
