using DevExpress.XtraReports.UserDesigner;

namespace Access.Track
{
	/// <summary>
	/// Report designer window; layout saving and restoring go through the overrides below.
	/// </summary>
	public class CustomDesignForm : XRDesignFormExBase
	{
		public CustomDesignForm()
		{
		}

		protected override void Dispose(bool disposing)
		{
		}

		private void InitializeComponent()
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
