/*
 * A tooltip for an upgrade that shows a rich-text description plus optional silver and gold
 * prices. Setting description, priceSilver or priceGold only stores the value, raises that
 * property's dirty flag and calls invalidateProperties. commitProperties later applies just the
 * flagged parts to the child m_vboxUpgrades and clears the flags. Resize events from the tip label
 * and the child box raise a separate flag, so the tooltip's own size is recomputed in the same
 * commit pass. createChildren must run before a commit, because that is where m_vboxUpgrades is
 * created.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Model;

namespace WeaponUpgrades {
	public class UGUI_TooltipOverUpgrade : GameUI.UGUI_TooltipLH {
		/// <summary>
		/// Each flag records a change not yet pushed into the child box. commitProperties clears a
		/// flag when it applies that change.
		/// </summary>
		private bool		m_dirtyDescription;
		private bool		m_dirtyPriceSilver;
		private bool		m_dirtyPriceGold;
		private GameUI.UGUI_VBoxUpgradeTooltip			m_vboxUpgrades;
		private bool	m_dirtyChildrenSize;

		private string		m_description	= string.Empty;
		/// <summary>
		/// The starting value of 99999999u differs from 0. The first assignment of any other price,
		/// including 0, therefore passes the inequality check and gets committed.
		/// </summary>
		private uint		m_priceSilver	= 99999999u;
		private uint		m_priceGold		= 99999999u;
	
		/// <summary>
		/// The tooltip starts hidden, at zet_order 1020, with mouse_opaque off. It is at least 160
		/// by 50.
		/// </summary>
		public UGUI_TooltipOverUpgrade() {
			min_height = 50;
			min_width = 160;
			visible = false;
			mouse_opaque = false;
			zet_order = 1020;
		}

		public string description {
			get { return m_description; }
			set {
				// Assigning the current value again does nothing: no flag is raised and no
				// invalidation is requested.
				if (m_description != value) {
					m_description	= value;
					m_dirtyDescription = true;
					invalidateProperties();
				}
			}
		}

		public uint priceSilver {
			get { return m_priceSilver; }
			set { 
				if (m_priceSilver != value) {
					m_priceSilver = value;
					m_dirtyPriceSilver = true;
					invalidateProperties();
				}
			}
		}

		public uint priceGold {
			get { return m_priceGold; }
			set { 
				if (m_priceGold != value) {
					m_priceGold = value;
					m_dirtyPriceGold = true;
					invalidateProperties();
				}
			}
		}
		
		public override void createChildren() {
			base.createChildren();
			//---------------------------------------------------
			m_label_tip.width_mode					= UGUI_Component.ESizeMode.eWrap;
			m_label_tip.height_mode					= UGUI_Component.ESizeMode.eWrap;
			m_label_tip.text_horizontal_alignment 	= UGUI_Component.EPositioning.eCenter;
			m_label_tip.font_name 					= "bebasneue";
			m_label_tip.font_size 					= 20;
			m_label_tip.content_color 				= new Color32(224, 243, 12, 255);
			m_label_tip.shadow_color 				= new Color32(0, 0, 0, 255);
			m_label_tip.shadow_offset 	 			= new Vector2(1.0f, 1.0f);
			m_label_tip.show_text_shadow 			= true;
			m_label_tip.padding_left 				= 10.0f;
			m_label_tip.padding_right 				= 10.0f;
			m_label_tip.padding_top 				= 2.0f;
			m_label_tip.padding_bottom 				= 0.0f;
			
			//---------------------------------------------------
			m_vboxUpgrades = new GameUI.UGUI_VBoxUpgradeTooltip();
			addChild(m_vboxUpgrades);
			addWeight(m_vboxUpgrades, 1);
			
			// The coin icons come from the special items looked up by SILVER and GOLD, each using
			// its 50 by 50 icon path.
			m_vboxUpgrades.m_icon_coins.path 		= Items.Item.Special[Model.SpecialType.SILVER].getPathToIcon50x50();
			m_vboxUpgrades.m_icon_price_gold.path 	= Items.Item.Special[Model.SpecialType.GOLD].getPathToIcon50x50();
			m_vboxUpgrades.m_label_modifiers.rich_text = true;
			// This shows whatever description holds at creation time. A later set is applied
			// through the dirty flag in commitProperties.
			m_vboxUpgrades.m_label_modifiers.text = m_description;
			
			// The whole price row starts hidden and is made visible only in commitProperties, when
			// a committed price is above zero.
			m_vboxUpgrades.m_hbox_price.visible = false;
			
			// Both children report resizes to the same handler, so a change in either one
			// recomputes the tooltip's size.
			m_label_tip.addEventListener(UGUI_Event.EType.eResize, onChildResize);
			m_vboxUpgrades.addEventListener(UGUI_Event.EType.eResize, onChildResize);
		}
		
		public override void commitProperties()
		{
			base.commitProperties();
			
			if (m_dirtyDescription)
			{
				m_dirtyDescription = false;
				// The flag is cleared before the text is applied. Another set during this commit
				// would raise it again for the next pass.
				m_vboxUpgrades.m_label_modifiers.text = description;
			}
			
			if (m_dirtyPriceGold)
			{
				m_dirtyPriceGold = false;
				// Each line is shown only when its price is non-zero. For example, gold 0 with
				// silver 150 hides the gold line and shows the silver line, and the silver check
				// still makes the row visible.
				m_vboxUpgrades.m_hbox_price_gold.visible = priceGold != 0;
				m_vboxUpgrades.m_label_price_gold.text = priceGold.ToString();
				if (priceGold > 0)
				{
					m_vboxUpgrades.m_hbox_price.visible = true;
				}
			}
			
			if (m_dirtyPriceSilver)
			{
				m_dirtyPriceSilver = false;
				m_vboxUpgrades.m_hbox_price_silver.visible = priceSilver != 0;
				m_vboxUpgrades.m_label_price_silver.text = priceSilver.ToString();
				if (priceSilver > 0)
				{
					m_vboxUpgrades.m_hbox_price.visible = true;
				}
			}
			
			if (m_dirtyChildrenSize)
			{
				m_dirtyChildrenSize = false;
				// The width takes the wider child plus horizontal padding, and the height stacks
				// both children plus vertical padding. For example, a 120 by 24 label, a 140 by 60
				// box and padding of 10 on every side give 160 by 104.
				width = Mathf.Max(m_label_tip.width, m_vboxUpgrades.width) + padding_left + padding_right;
				height = m_label_tip.height + m_vboxUpgrades.height + padding_top + padding_bottom;
			}
		}

		/// <summary>
		/// The event contents are ignored. Several resizes before the next commit collapse into one
		/// recomputation.
		/// </summary>
		private void onChildResize(UGUI_Event ev)
		{
			m_dirtyChildrenSize = true;
			invalidateProperties();
		}
	}
}
