/*
 * A tooltip that lists the animals of a region as slots under a title label, with a pointer bitmap
 * at the bottom aimed at the owner. Assigning animals copies the list and defers a rebuild to
 * commitProperties. Resize events from the label or the slot row mark the size dirty, and the next
 * commit recomputes the tooltip's width and height from both. Owner movement or a size change
 * marks the pointer dirty, and updateDisplayList then moves the pointer horizontally.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Tutorial;

namespace RegionMap
{
	public class UGUI_AnimalsTooltip : UGUI_ToolTip
	{
		private bool m_dirtyAnimals;
		private List<SpeciesOnRegionDescription.AnimalDescription> m_animals = new List<SpeciesOnRegionDescription.AnimalDescription>();
		/// <summary>
		/// The setter copies into the owned list, and a null value makes AddRange throw. Editing
		/// the returned list directly triggers no rebuild.
		/// </summary>
		public List<SpeciesOnRegionDescription.AnimalDescription> animals {
			get {
				return m_animals;
			}
			set {
				m_animals.Clear();
				m_animals.AddRange(value);
				m_dirtyAnimals = true;
				invalidateProperties();
			}
		}

		private UGUI_HBox m_hboxAnimals;
		private UGUI_DisplayElementBitmap m_dispElemTit;

		public UGUI_AnimalsTooltip() : base()
		{
			// Starts hidden; the minimum sizes keep it at least 80 wide and 115 high.
			min_height = 115.0f;
            min_width = 80.0f;
            visible = false;
            mouse_opaque = false;
			zet_order = 1020;
		}

		public override void createChildren() {
			base.createChildren();

            show_box = false;
            padding_top = 1.0f;
            padding_bottom = 5.0f;

            m_label_tip.width_mode = ESizeMode.eWrap;
            m_label_tip.height_mode = ESizeMode.eWrap;
            m_label_tip.text_horizontal_alignment = EPositioning.eCenter;
            m_label_tip.font_name = "Arial_Black";
            m_label_tip.font_size = 12;
            m_label_tip.content_color = new Color32(255, 255, 255, 255);
            m_label_tip.shadow_color = new Color32(0, 0, 0, 255);
            m_label_tip.shadow_offset = new Vector2(1, 1);
            m_label_tip.show_text_shadow = true;
            m_label_tip.padding_top = 0.0f;
            m_label_tip.padding_left = 10.0f;
            m_label_tip.padding_right = 10.0f;

            m_hboxAnimals = new UGUI_HBox() { gaps = 2.0f, width_mode=ESizeMode.eWrap, height=95.0f, padding_left=6.0f, padding_right=6.0f, padding_bottom=10.0f };
            addChild(m_hboxAnimals);
			addWeight(m_hboxAnimals, 1);

			// Both children report resizes, so the tooltip grows or shrinks with its title and its
			// slot count.
			m_label_tip.addEventListener(UGUI_Event.EType.eResize, onChildResize);
            m_hboxAnimals.addEventListener(UGUI_Event.EType.eResize, onChildResize);

			decorateMe();
		}

		private void decorateMe() {
			// tooltip bg
			addDisplayElement(
				new UGUI_DisplayElement3x3Bitmap()  { m_state=string.Empty, icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip"), m_rectangle=new Rect(0.0f, 0.0f, 64.0f, 64.0f), m_rule_h=EPositioning.eCenter, m_rule_v=EPositioning.eCenter, const_left=6.0f, const_right=6.0f, const_top=24.0f, const_bottom=6.0f, m_width_mode=ESizeMode.ePercentage, m_height_mode=ESizeMode.ePercentage, horizontal_tiling=false, vertical_tiling=false }, false);
			// pointer
			addDisplayElement(
				m_dispElemTit = new UGUI_DisplayElementBitmap() { m_state=string.Empty, icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_pointer_down"), m_rectangle=new Rect(0.0f, 12.0f, 28.0f, 20.0f), m_rule_h=EPositioning.eCenter, m_rule_v=EPositioning.eBottom }, false);
		}

		#region Size binding
		public override void commitProperties()
		{
            // Checked before base.commitProperties, while m_dirtyChildrenSize is still set (it is
            // cleared further down), so a size change also moves the pointer.
            if (m_dirty_tooltip_owner_positioning || m_dirty_tooltip_owner_rect || m_dirtyChildrenSize)
            {
                m_dirtyTit = true;
                invalidateDisplayList();
            }

			base.commitProperties();
			if (m_dirtyAnimals)
			{
				m_dirtyAnimals = false;
				refreshAnimals();
			}

			if (m_dirtyChildrenSize)
			{
				m_dirtyChildrenSize = false;
				// Example: a label of 120 by 20 and a slot row of 250 by 95 give a width of 250
				// plus side padding and a height of 20 + 10 + 95 + 1 + 5 = 131; the 10 is a fixed
				// gap.
				width = Mathf.Max(m_label_tip.width, m_hboxAnimals.width) + padding_left + padding_right;
				height = m_label_tip.height+10.0f + m_hboxAnimals.height + padding_top + padding_bottom;
			}
		}

		private bool m_dirtyChildrenSize;
		private void onChildResize(UGUI_Event ev)
		{
			m_dirtyChildrenSize = true;
			invalidateProperties();
		}
		#endregion

        private bool m_dirtyTit;

		public override void updateDisplayList(float unscaled_width, float unscaled_height)
		{
            base.updateDisplayList(unscaled_width, unscaled_height);
            // update pointer position
            if (m_dirtyTit)
			{
				m_dirtyTit = false;
                
                // The pointer's x is the owner's centre, converted by transformDesktopToWindow,
                // minus half the tooltip width; with the pointer's eCenter rule this reads as an
                // offset from the tooltip's middle. For example, a centre at 150 with a width of
                // 200 gives x = 50.
                var tooltipCenter =  transformDesktopToWindow(tooltip_owner_rect.center);
                
                var halfWidth = rectangle.width * .5f;

                var posX = tooltipCenter.x - halfWidth;

                m_dispElemTit.m_rectangle.x = posX;
            }
        }
  
	    /// <summary>
	    /// Rebuilds one slot per animal in list order. Locked animals draw at alpha 96 of 255. Zero
	    /// stars hides all three stars; otherwise star k is on when stars &gt; k, so 2 gives on,
	    /// on, off, and any value of 3 or more gives three on.
	    /// </summary>
	    private void refreshAnimals()
		{
			m_hboxAnimals.clearChildren();
			for (int i=0; i < animals.Count; ++i)
			{
                UGUI_AnimalIconForLocationTooltip icon = new UGUI_AnimalIconForLocationTooltip();
				m_hboxAnimals.addChild(icon);

                icon.m_icon_animal.color = animals[i].unlocked ? new Color32(255, 255, 255, 255) : new Color32(255, 255, 255, 96);
                icon.m_icon_animal.path = animals[i].iconPath;
				icon.m_icon_animal.mode = UGUI_Icon.EMode.eOriginal;
				if (animals[i].stars == 0)
				{
					icon.m_icon_star0.visible = false;
					icon.m_icon_star1.visible = false;
					icon.m_icon_star2.visible = false;
				}
				else {
					icon.m_icon_star0.window_state = (animals[i].stars > 0 ? "on" : "off");
					icon.m_icon_star1.window_state = (animals[i].stars > 1 ? "on" : "off");
					icon.m_icon_star2.window_state = (animals[i].stars > 2 ? "on" : "off");
				}
            }
		}
       
	}
}
