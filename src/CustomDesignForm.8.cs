using System.Resources;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace Access.Track
{
	public class CustomDesignForm : XRDesignFormExBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CustomDesignForm()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveDesignPanelLayout()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SaveLayout()
		{
			// Replaces the base save entirely, since base.SaveLayout is never called, so only
			// SaveDesignPanelLayout runs.
			SaveDesignPanelLayout();
		}
		/// <summary>
		/// Overrides without calling base.RestoreLayout, so the designer never restores its window
		/// layout from the base implementation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RestoreLayout()
		{
		}
	}
}
