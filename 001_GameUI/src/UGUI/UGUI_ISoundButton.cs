namespace UGUI
{
	/// <summary>
	/// Marks a widget that plays the button sound when pressed (GUIEventSounds looks for it).
	/// </summary>
	public interface UGUI_ISoundButton
	{
	}
}
