/*
 * Button that also implements UGUI_ISoundButton, with no added behaviour.
 */
namespace UGUI
{
	public class UGUI_SoundButton : UGUI_Button,  UGUI_ISoundButton
	{
		public UGUI_SoundButton()
			: base()
		{
		}
	}
}
