namespace Gui
{
    /// <summary>
	/// View of two hands showing where user has to touch
	/// </summary>
    public class ViewHandsAnimation : ViewBase<ViewConnectorBase>
	{
		/// <summary>
		/// Only the prefab path varies; no connector fields are used, so the base connector type is
		/// enough.
		/// </summary>
		public ViewHandsAnimation(string path) : 
			base (path, GuiUtils.SortLayer.TUTORIAL_HINTS)
		{
        }
	}
}
