/*
 * Shows a header label above a row of three star icons, filled up to the rating and empty after
 * it. Setting title or stars only marks the change and calls invalidateProperties.
 * commitProperties later copies the values into the children that createChildren builds, so those
 * children must exist before a commit runs.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_AnimalQualityStars : UGUI_VBox, ITypedRefreshable<uint>
	{
		public const uint MaxStars = 3;

		public UGUI_Label m_label_header;

		private UGUI_HBox m_hbox_stars;

		/// <summary>
		/// Filled in createChildren in the order the stars are added to the row.
		/// </summary>
		private UGUI_Icon[] m_icons_stars = new UGUI_Icon[MaxStars];

		private string m_title = string.Empty;
		private bool m_dirtyTitle = false;

		private uint m_stars;
		/// <summary>
		/// Starts false with stars at 0, which matches the empty icons createChildren builds, so
		/// nothing refreshes until a rating is set.
		/// </summary>
		private bool m_dirty_stars;

		public string title
		{
			get { return m_title; }
			set 
			{ 
				if (m_title != value)
				{
					m_title = value;
					m_dirtyTitle = true;
					invalidateProperties();
				}
			}
		}

		public uint stars
		{
			get { return m_stars; }
			set 
			{ 
				if (m_stars != value)
				{
					m_stars = value;
					m_dirty_stars = true;
					invalidateProperties();
				}
			}
		}

		public UGUI_AnimalQualityStars()
		{
			m_name = "UGUI_AnimalQualityStars";
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
			gaps = -3;
		}

		public override void createChildren()
		{
			base.createChildren();

			m_label_header = new UGUI_Label
			{
				m_name = "UGUI_AnimalQualityStars.m_label_header",
				width_mode = ESizeMode.eWrap,
				height_mode = ESizeMode.eWrap,
				content_color = new Color32(150, 150, 150, 255),
				font_name = "Arial_Black",
				font_size = 14,
				shadow_color = Color.black,
				shadow_offset = new Vector2(1, 1),
				show_text_shadow = true,
				text_horizontal_alignment = EPositioning.eCenter,
				text = title
			};
			addChild(m_label_header);

			m_hbox_stars = new UGUI_HBox
			{
				m_name = "UGUI_AnimalQualityStars.m_hbox_stars",
				padding_top = 0,
				width_mode = ESizeMode.eWrap,
				height_mode = ESizeMode.eWrap
			};
			addChild(m_hbox_stars);

			SimpleGraphics.IconData emptyStarIcon = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty");
			for (uint i = 0; i < MaxStars; i++)
			{
				UGUI_Icon newStar = new UGUI_Icon
				{
					icon_data = emptyStarIcon,
					mode = UGUI_Icon.EMode.eOriginal,
					width_mode = ESizeMode.eWrap,
					height_mode = ESizeMode.eWrap
				};
				m_hbox_stars.addChild(newStar);
				m_icons_stars[i] = newStar;
			}

		}

		public override void commitProperties()
		{
            if (m_dirtyTitle)
            {
                m_dirtyTitle = false;
                m_label_header.text = title;
            }

			base.commitProperties();

			if (m_dirty_stars) 
			{
				m_dirty_stars = false;
				refreshStars();
			}
		}

		private void refreshStars()
		{
			SimpleGraphics.IconData fullStarTexture = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full");
			SimpleGraphics.IconData emptyStartTexture = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty");
			for (uint i = 0; i < MaxStars; ++i)
			{
				// Example: stars 2 gives full, full, empty; any value of 3 or more fills all
				// three.
				if (i < stars)
				{
					m_icons_stars[i].icon_data = fullStarTexture;
				}
				else
				{
					m_icons_stars[i].icon_data = emptyStartTexture;
				}
			}
		}

		public void RefreshContent(uint stars)
		{
			// Goes through the property setter, so the same change check and deferred commit
			// apply.
			this.stars = stars;
		}
	}
}
