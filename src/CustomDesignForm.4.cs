/*
 * Report designer form that loads the design panel's ribbon, hides the menu strip, and overrides
 * layout saving and restoring with empty bodies.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;

namespace Access.Track;

public partial class CustomDesignForm : XRDesignFormExBase
{
	private void DisposeComponents()
	{
	}

	public CustomDesignForm()
	{
		InitializeComponent();
		// The ribbon is loaded after InitializeComponent has created the design panel.
		xrDesignPanel1.LoadRibbon();
		MenuManagerStrip.ShowMenu = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeComponents();
		}
		base.Dispose(disposing);
	}

	protected override void SaveLayout()
	{
	}

	protected override void RestoreLayout()
	{
	}
}
