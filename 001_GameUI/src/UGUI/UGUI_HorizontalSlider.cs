/*
 * Draws an immediate-mode GUI.HorizontalSlider on each paint and keeps its value between
 * left_value and right_value. When the user drags it, it stores the new value and dispatches a
 * float value event. With integer_slider set, changes that stay within the same whole number are
 * stored but raise no event.
 */
using BasicTypes;
using UnityEngine;

namespace UGUI
{
	class UGUI_HorizontalSlider : UGUI_Component
	{
		public float left_value;
		public float right_value;

		private float						m_current_value;
		private bool						m_current_value_dirty;

		public bool 						integer_slider = false;

		public UGUI_HorizontalSlider() {}

		public float current_value
		{
			get
			{
				return m_current_value;
			}
			set
			{
				if (m_current_value != value)
				{
					// With integer_slider set, a move from 2.3 to 2.8 is ignored because both
					// truncate to 2. Other values are clamped, e.g. 15 with the range 0..10 gives
					// 10.
					if (! integer_slider || (int)m_current_value != (int)value)
					{
						m_current_value = Mathf.Max(left_value, Mathf.Min(value, right_value));
						m_current_value_dirty = true;
					}
				}
			}
		}

		public override void onPaint (Vector2 offset)
		{
			Rect rect = new Rect(offset.x + padding_left, offset.y + padding_top, m_active_rectangle.width, m_active_rectangle.height);

			// The slider's returned value differs from the one passed in only when the user moved
			// it this frame.
			float next_val = GUI.HorizontalSlider(rect, current_value, left_value, right_value);

			if (next_val != current_value)
			{
				// E.g. a drag from 2.3 to 2.7 keeps 2.7 with no event, and returns before
				// base.onPaint.
				if (integer_slider && (int)m_current_value == (int)next_val)
				{
					m_current_value = next_val;
					return;
				}
				else
				{
					m_current_value = next_val;
				}
				dispatchEvent(new UGUI_EventValueFloat(this, m_current_value));
			}

			base.onPaint (offset);
		}
	}
}
