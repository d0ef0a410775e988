/*
 * A container that, when show_box is set, draws a Unity GUI box over its area before painting its
 * children, so they appear above it.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_Group : UGUI_Component
	{
		public bool show_box;

		public UGUI_Group()
		{
		}

		public override void commitProperties()
		{
			base.commitProperties();
		}

		public override void onPaint( Vector2 offset )
		{
			Rect draw_rect = new Rect( offset.x, offset.y, rectangle.width, rectangle.height );
			if ( show_box )
			{
				GUI.Box( draw_rect, string.Empty );
			}
			base.onPaint( offset );
		}
	}
}
