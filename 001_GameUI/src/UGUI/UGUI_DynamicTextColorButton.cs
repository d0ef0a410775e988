/*
 * Changes the text colour with the mouse: white while the pointer is away, lime green on enter,
 * press and release. Each handler only sets content_color from the matching colour method, so
 * after a release the text stays green until the pointer leaves.
 */
using UnityEngine;
using UGUI;

namespace UGUI
{
	public class UGUI_DynamicTextColorButton : UGUI_SoundButton
	{
		public UGUI_DynamicTextColorButton()
		{
		}

		public Color32 onMouseEnterColor()
		{
			return GameUI.ColorsHelper.limeGreen();
		}
		
		public Color32 onMouseLeaveColor()
		{
			return GameUI.ColorsHelper.white();
		}

		public Color32 onMouseDownColor()
		{
			return GameUI.ColorsHelper.limeGreen();
		}

		public Color32 onMouseUpColor()
		{
			return GameUI.ColorsHelper.limeGreen();
		}


		//methods
		public override void createChildren()
		{
			base.createChildren();
			addEventListener( UGUI_Event.EType.eMouseEnter, changeColorOnMouseEnter );
			addEventListener( UGUI_Event.EType.eMouseLeave, changeColorOnMouseLeave );
			addEventListener( UGUI_Event.EType.eMouseDown, changeColorOnMouseDown );
			addEventListener( UGUI_Event.EType.eMouseUp, changeColorOnMouseUp );

			// Starts in the leave colour, so the button is white before any mouse event.
			content_color = onMouseLeaveColor();
		}

		void changeColorOnMouseEnter( UGUI_Event ugui_event )
		{
			content_color = onMouseEnterColor();
		}

		void changeColorOnMouseLeave( UGUI_Event ugui_event )
		{
			content_color = onMouseLeaveColor();
		}

		void changeColorOnMouseDown( UGUI_Event ev )
		{
			content_color = onMouseDownColor();
		}

		void changeColorOnMouseUp( UGUI_Event ev )
		{
			content_color = onMouseUpColor();
		}
	}
}
