/*
 * Lays out visible children in a left-to-right row, with gaps between neighbours. measure, used
 * when the size is wrap, adds up the widths plus the gaps and takes the tallest child as the
 * height. updateDisplayList walks the children in order, moves each one to a running x and a
 * vertical place chosen by auto_layout, and sets its actual size. In wrap mode a percentage-width
 * child throws. Otherwise fixed-width children keep their width and percentage children share what
 * is left in proportion.
 */
using UnityEngine;
using MemoryProfiler;

namespace UGUI
{
	public class UGUI_HBox : UGUI_Box
	{
		/// <summary>
		/// Space between neighbouring visible children only, never before the first child.
		/// </summary>
		private float 									m_gaps = 0.0f;
		private UGUI_Component.EPositioning				m_auto_layout = UGUI_Component.EPositioning.eCenter;

		public UGUI_HBox()
		{
		}

		public float gaps
		{
			get
			{
				return m_gaps;
			}
			set
			{
				if (m_gaps != value)
				{
					m_gaps = value;
					// Gaps change the measured width as well as the positions, so both size and
					// display list are invalidated. auto_layout below changes positions only.
					invalidateSize();
					invalidateDisplayList();
				}
			}
		}

		public UGUI_Component.EPositioning auto_layout
		{
			get
			{
				return m_auto_layout;
			}
			set
			{
				if (m_auto_layout != value)
				{
					m_auto_layout = value;
					invalidateDisplayList();
				}
			}
		}

		public override void measure()
		{
			//sizes of children considered only if children are move to the right
			if (m_width_mode == ESizeMode.eWrap)
			{
				float width = 0.0f;
				int children_visible = 0;
				foreach(UGUI_Component child in m_children)
				{
					if (! child.visible) continue;
					children_visible++;

					if (child.width_mode == ESizeMode.ePercentage)
					{
						// A wrap parent takes its width from its children, so it cannot resolve a
						// child's percentage of it.
						throw new System.Exception("measure error: parent " + m_name +" has wrap width but child " + child.m_name + " has percentage width.");
					}

					width += child.getExplicitOrMeasuredWidth();
				}

				// Three visible children with gaps of 5 add 10.
				if (children_visible > 1)
					width += (children_visible - 1) * gaps;

				// Padding is added before the min/max constraint is applied.
				m_measured_width = constraintWidth(width + padding_left + padding_right);
			}

			if (m_height_mode == ESizeMode.eWrap)
			{
				float height = 0.0f;
				foreach(UGUI_Component child in m_children)
				{
					if (! child.visible) continue;

					if (child.height_mode == ESizeMode.ePercentage)
					{
						throw new System.Exception("measure error: parent " + m_name + " has wrap height but child " + child.m_name + " has percentage height.");
					}

					if (height < child.getExplicitOrMeasuredHeight())
						height = child.getExplicitOrMeasuredHeight();
				}		

				m_measured_height = constraintHeight(height + padding_top + padding_bottom);
			}
		}

		public override void updateDisplayList (float unscaled_width, float unscaled_height)
		{
			// Vertical placement and percentage heights use the height inside the padding.
			float available_height = unscaled_height - (padding_top + padding_bottom);

			//each child can be moved to left, recenter or right

			float x = 0.0f;
			
			if (m_width_mode == ESizeMode.eWrap)
			{
				foreach(UGUI_Component child in m_children)
				{
					if (! child.visible) continue;
			
					float child_height = 0.0f;
					if (child.height_mode == ESizeMode.ePercentage)
					{
						child_height = available_height * child.percent_height * 0.01f;
					}
					else
					{
						child_height = child.getExplicitOrMeasuredHeight();
					}

					if (child_height <= 0.0f)
					{
						// Only logged; the child is still placed and sized.
						Log.Info("child height! : " + child_height + ", available_height: " + available_height + ", child:\n" + child.ToString() + "\n, parent:\n" + ToString(), Log.ECategory.DEFAULT);
					}

					// In this branch eLeft/eTop align to the top and eRight/eBottom align to the
					// bottom. eAbsolute keeps the child's own y.
					switch (auto_layout)
					{
						case EPositioning.eLeft:
						case EPositioning.eTop:
							child.move(x, 0);
							break;
						case EPositioning.eCenter:
							child.move(x, (available_height - child_height) * 0.5f);
							break;
						case EPositioning.eRight:
						case EPositioning.eBottom:
							child.move(x, available_height - child_height);
							break;
						case EPositioning.eAbsolute:
						default:
							child.move(x, child.y);
							break;
					}
					if (child.width_mode == ESizeMode.ePercentage)
					{
						throw new System.Exception("Wrap layout cannot has percentage children!");
					}
					// A gap follows every child; the last one has no effect because x is not read
					// afterwards.
					x += child.getExplicitOrMeasuredWidth() + gaps;

					child.setActualSize(child.getExplicitOrMeasuredWidth(), child_height);
				}
			}
			else
			{
				float total_percent = 0.0f;
				float total_width = unscaled_width - (padding_left + padding_right);
				// Despite its name, this counts every visible child, because gaps fall between all
				// of them. width_of_children_ignored sums only the non-percentage widths.
				int num_children_ignored = 0; 
				float width_of_children_ignored = 0.0f;
				for(int i = 0; i < m_children.Count; ++i)
				{
					UGUI_Component child = m_children[i];
					
					if (! child.visible) continue;
					num_children_ignored++;

					//calculate width
					if (child.width_mode != ESizeMode.ePercentage)
					{
						width_of_children_ignored += child.getExplicitOrMeasuredWidth();
					}
					else
					{
						total_percent += child.percent_width;
					}
				}
				if (num_children_ignored > 1)
					width_of_children_ignored += (num_children_ignored - 1) * gaps;

				//recalculate total width available for gived percentages
				float total_width_to_distribute = total_width - width_of_children_ignored;
				// If fixed children already fill the row, percentage children get zero width, not
				// a negative one.
				total_width_to_distribute = Mathf.Max(0.0f, total_width_to_distribute);
				// The floor of 1 keeps the division below finite when no child uses a percentage.
				total_percent = Mathf.Max(total_percent, 1.0f);

				for(int i = 0; i < m_children.Count; ++i)
				{
					UGUI_Component child = m_children[i];
					
					if (! child.visible) continue;

					//calculate height
					float child_height = 0.0f;
					if (child.height_mode == ESizeMode.ePercentage)
					{
						child_height = available_height * child.percent_height * 0.01f;
					}
					else
					{
						child_height = child.getExplicitOrMeasuredHeight();
					}

					//calculate width and set actual size					
					if (child.width_mode != ESizeMode.ePercentage)
					{
						child.setActualSize(child.getExplicitOrMeasuredWidth(), child_height);
					}
					else
					{
						// Row 400, one fixed child of 100, three visible children with gap 10: the
						// leftover is 400 - 120 = 280. Percentages 30 and 70 then give 84 and 196.
						float child_width = child.percent_width * total_width_to_distribute / total_percent;
						child.setActualSize(child_width, child_height);
					}		

					//calculate position
					switch (auto_layout)
					{
						case EPositioning.eTop:
							child.move(x, 0);
							break;
						case EPositioning.eCenter:
							child.move(x, (available_height - child_height) * 0.5f);
							break;
						case EPositioning.eBottom:
							child.move(x, available_height - child_height);
							break;
						case EPositioning.eAbsolute:	
						case EPositioning.eLeft:
						case EPositioning.eRight:
						default:
							child.move(x, child.y);
							break;
					}
							
					// Advances by child.width, read after setActualSize.
					x += child.width + gaps;
				}
			}
		}
	}
}
