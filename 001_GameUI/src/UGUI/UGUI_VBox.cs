/*
 * Stacks visible children top to bottom with gaps between them, aligning each one horizontally by
 * auto_layout within the padded width. With wrap height, measure sums child heights plus gaps and
 * layout gives each child its own height; with wrap width the widest child sets the width.
 * Otherwise percentage-height children share the height left after fixed children and gaps, in
 * proportion to their percentages. Hidden children are skipped in measuring and layout, and a
 * percentage-height child under wrap height throws.
 */
using System;
using UnityEngine;

namespace UGUI
{
    /// <summary>
    /// Vertical Box layout for sort components vertically
    /// </summary>
    public class UGUI_VBox : UGUI_Box
    {
        private float m_gaps; //gaps between children
        private EPositioning m_auto_layout = EPositioning.eCenter;

    #region properties

        /// <summary>
        /// Gaps (vertical) between children
        /// </summary>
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
                    // Gaps change both the measured height and the child positions, so both are
                    // invalidated.
                    invalidateSize();
                    invalidateDisplayList();
                }
            }
        }

        /// <summary>
        /// Horizontal auto layout mode
        /// </summary>
        public EPositioning auto_layout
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
                    // Alignment changes only positions, not size.
                    invalidateDisplayList();
                }
            }
        }

        #endregion


        /// <summary>
        /// Measure children
        /// </summary>
		public override void measure()
		{
			// Three visible children of 20, 30 and 10 with gaps 4 and padding 2 top and bottom
			// measure 60 + 2 * 4 + 4 = 72, before constraintHeight.
			if(ESizeMode.eWrap == m_height_mode)
			{
				float height = 0;
				int count = 0;
				foreach(UGUI_Component child in m_children)
				{
					if(!child.visible) continue;
					count++;

					if(ESizeMode.ePercentage == child.height_mode)
					{
						throw new Exception("Wrap layout '" + m_name + "' cannot has percentage height children!");
					}

					height += child.getExplicitOrMeasuredHeight(); //sum of all heights
				}

				// Gaps come only between children, so a single visible child adds none.
				if(count > 1)
				{
					height += (count-1)*gaps; //gaps between children
				}

				m_measured_height = constraintHeight(height + padding_top + padding_bottom);
			}

			if(ESizeMode.eWrap == m_width_mode)
			{
				float width = 0;
				foreach(UGUI_Component child in m_children)
				{
					if(!child.visible) continue;

					if(ESizeMode.ePercentage == child.width_mode)
					{
						throw new Exception("Wrap layout '" + m_name + "' cannot has percentage width children!");
					}

					if(width < child.getExplicitOrMeasuredWidth())
					{
						width = child.getExplicitOrMeasuredWidth(); //max width among all
					}
				}

				m_measured_width = constraintWidth(width + padding_left + padding_right);
			}
		}
		
        /// <summary>
        /// Places child components
        /// </summary>
		public override void updateDisplayList(float unscaled_width, float unscaled_height)
		{
            // The content width inside the padding; percentage widths and alignment offsets are
            // taken from it.
            float max_width = unscaled_width - (padding_left + padding_right);
			float pos_y = 0; //takes gaps into account

			if(ESizeMode.eWrap == m_height_mode)
			{
				foreach(UGUI_Component child in m_children)
				{
					if(!child.visible) continue;
                    float child_width = child.getExplicitOrMeasuredWidth();
                    if (ESizeMode.ePercentage == child.width_mode)
                        child_width = max_width * child.percent_width * 0.01f;

					switch(auto_layout)
					{
					case EPositioning.eLeft:
					case EPositioning.eTop:
						child.move(0, pos_y);
						break;
					case EPositioning.eCenter:
						// A 40-pixel child in 100 pixels of content width is placed at x 30.
						child.move((max_width - child_width) * 0.5f, pos_y);
						break;
					case EPositioning.eRight:
					case EPositioning.eBottom:
						child.move(max_width - child_width, pos_y);
						break;
					case EPositioning.eAbsolute:
					default:
						// eAbsolute keeps the child's own x and sets only y.
						child.move(child.x, pos_y);
						break;
					}

					if(ESizeMode.ePercentage == child.height_mode)
					{
						throw new Exception("Wrap layout cannot has percentage children!");
					}

					// The wrap branch advances by explicit or measured height plus one gap.
					pos_y += (child.getExplicitOrMeasuredHeight() + gaps);
                    child.setActualSize(child_width, child.getExplicitOrMeasuredHeight());
				}
			}
			else
			{
				//unscaled_height here = height of UGUI_VBox
				float total_percent = 0; //less this number gives more height to percentage children
				float remain_height = unscaled_height - (padding_top + padding_bottom); //remaining height (to divide among percentage children)

				//process known height children
				int count = 0;
                float full_height = 0; //sum of known height children
				foreach(UGUI_Component child in m_children)
				{
					if(!child.visible) continue;
					count++;

					if(ESizeMode.ePercentage != child.height_mode)
					{
						full_height += child.getExplicitOrMeasuredHeight();
					}
					else
					{
						// Percentages are only summed here; each child's share is worked out in
						// the second pass.
						total_percent += child.percent_height;
					}
				}

				//count gaps in remaining height
				if(1 < count)
				{
                    full_height += ((count - 1) * gaps);
				}

				//final height is height minus sum of known children heights
                float final_height = remain_height - full_height;

				//adjust height and position
				foreach(UGUI_Component child in m_children)
				{
					if(!child.visible) continue;

                    float child_width = child.getExplicitOrMeasuredWidth();
                    if (ESizeMode.ePercentage == child.width_mode)
                        child_width = max_width * child.percent_width * 0.01f;

                    if (0 >= child_width)
                        Log.Info("child width! : " + child_width + " child: " + child.ToString());

					if(ESizeMode.ePercentage != child.height_mode)
					{
						child.setActualSize(child_width, child.getExplicitOrMeasuredHeight());
					}
					else
					{
                        // With 200 pixels of content height, a fixed child of 50, two percentage
                        // children of 25 and 75, and gaps 5: final_height is 200 - (50 + 10) =
                        // 140, shared as 35 and 105.
                        float child_height = child.percent_height * final_height / total_percent;

                        child.setActualSize(child_width, child_height);
					}

					switch(auto_layout)
					{
					case EPositioning.eLeft:
					case EPositioning.eTop:
						child.move(0, pos_y);
						break;
					case EPositioning.eCenter:
						child.move((max_width - child_width) * 0.5f, pos_y);
						break;
					case EPositioning.eRight:
					case EPositioning.eBottom:
						child.move(max_width - child_width, pos_y);
						break;
					case EPositioning.eAbsolute:
					default:
						child.move(child.x, pos_y);
						break;
					}

					// Advances by child.height rather than the measured height, unlike the wrap
					// branch.
					pos_y += (child.height + gaps);
				}
			}
		}
    }
}
