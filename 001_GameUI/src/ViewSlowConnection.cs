using Gui;

/// <summary>
/// The spinner shown above everything while the connection is slow; SlowConnection creates and
/// disposes it.
/// </summary>
public class ViewSlowConnection : ViewBase<ViewConnectorBigThrobber>
{
	public ViewSlowConnection() : base("GUI/Throbber/BigThrobber", GuiUtils.SortLayer.ABOVE_ALL_ELSE)
	{
	}
}
