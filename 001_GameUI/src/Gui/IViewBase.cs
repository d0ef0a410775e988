namespace Gui
{
	/// <summary>
	/// A view whatever its connector: shown or hidden, and disposed.
	/// </summary>
	public interface IViewBase
	{
		bool visible { get; set; }
		void dispose();
	}
}
