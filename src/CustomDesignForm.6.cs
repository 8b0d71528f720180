/*
 * Report designer form whose layout save and restore overrides do nothing.
 */
using DevExpress.XtraReports.UserDesigner;

namespace Access.Track;

public class CustomDesignForm : XRDesignFormExBase
{
	public CustomDesignForm()
	{
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
	}

	private void InitializeDesigner()
	{
	}

	/// <summary>
	/// Base SaveLayout is not called here, so its saving logic is skipped.
	/// </summary>
	protected override void SaveLayout()
	{
	}

	protected override void RestoreLayout()
	{
	}
}
