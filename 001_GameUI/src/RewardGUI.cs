/*
 * Shows one reward in an item list: a centered vertical box holding a single square slot that
 * draws a slot background, the item's icon and an amount badge. RefreshContent takes an item
 * reference, sets the slot's tooltip to the item's name and passes the reference on to the slot.
 * ConstantWidth reports the slot's fixed width of 71, or 0 before createChildren has made the
 * slot.
 */
using UGUI;
using SimpleGraphics;
using GameUI;
using UnityEngine;
using Items;

public class RewardGUI : UGUI_VBox, ItemListEntry<Items.ItemRef>
{
	public RewardGUI()
	{
		width_mode = ESizeMode.eWrap;
		height_mode = ESizeMode.eWrap;

		gaps = 7;
	}

	public override void createChildren()
	{
		base.createChildren();

		// Centers the single slot inside the box, which wraps its size around it.
		auto_layout = EPositioning.eCenter;

		m_slotMain = new RewardIconGUI();
        m_slotMain.show_tooltip = true;
		addChild(m_slotMain);
	}

	public float ConstantWidth
	{
		get
		{
			if(m_slotMain != null)
			{// wartosc ta musi byc taka sama jak slotow uzywanych w backpacku, zeby bylo duzo miejsce na ramki
				return m_slotMain.GetConstantWidth();
			}
			return 0.0f;
		}
	}

	/// <summary>
	/// Needs createChildren to have run, because m_slotMain is dereferenced without a check.
	/// </summary>
	public void RefreshContent(Items.ItemRef item)
	{
		m_slotMain.tooltip_text = item.Item.Name;
		m_slotMain.RefreshContent(item);
	}

	RewardIconGUI m_slotMain = null;

	#region RewardIconGUI

	/// <summary>
	/// A fixed 71 by 71 slot. The icon is centered inside it, and the quantity badge sits at the
	/// bottom.
	/// </summary>
	class RewardIconGUI : UGUI_RelativeLayout, ITypedRefreshable<Items.ItemRef>
	{
		private const int CORNERS = 6;
		private const int ConstantWidth = 71;
		private const int ConstantHeight = 71;

        public RewardIconGUI()
        {
			width = GetConstantWidth();
			height = GetConstantHeight();
        }
		
		/// <summary>
		/// These textures are static, so they are fetched once when the class is first used. The
		/// layout manager must already exist at that point.
		/// </summary>
		private static IconData bg = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot");
		private static IconData qbg = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_counter");
		
		public int GetConstantWidth()
		{
			return ConstantWidth;
		}

		public int GetConstantHeight()
		{
			return ConstantHeight;
		}
	
        public override void createChildren()
        {
            base.createChildren();

			// The background is added as a display element built from the shared slot texture and
			// CORNERS, which is 6.
			addDisplayElement( new DisplayElement3x3BitmapGUI( bg, CORNERS ), false );

			m_icon = new UGUI_DelayedIcon(){
                m_name = "RewardIconGUI.m_icon"
            };

			addChild(m_icon);
            addRule(m_icon, new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = EPositioning.eCenter,
                    v_rule = EPositioning.eCenter,
                    h_param = 0,
                    v_param = 0,
                });

            // The badge is sized to the counter texture, which is drawn behind the text.
            m_quantity = new UGUI_Label(){
                m_name = "RewardIconGUI.m_quantity",
                width = qbg.m_texture.width,
                height = qbg.m_texture.height,
                content_color = "333333".HexToColor(),
                font_name = "Arial_Bold",
                font_size = 14,
                shadow_color = Color.white,
                shadow_offset = new Vector2(1,1),
                show_text_shadow = true,
                text_horizontal_alignment = EPositioning.eCenter,
            };
            m_quantity.addDisplayElement(new DisplayElementBitmapGUI(qbg) {
				                        m_rectangle = new Rect(0,0,qbg.m_texture.width,qbg.m_texture.height)
			                    }, false);
            addChild(m_quantity);
            addRule(m_quantity, new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = EPositioning.eCenter,
                    h_param = 0,
                    v_rule = EPositioning.eBottom,
                    v_param = 5,
                });
            // The badge stays hidden until RefreshContent supplies an amount, so an empty slot
            // shows no count.
            m_quantity.visible = false;
        }

		GameUI.UGUI_DelayedIcon m_icon;
		UGUI_Label m_quantity;

		/// <summary>
		/// Sets the icon to the item's 50x50 icon path, then switches it to wrap sizing and
		/// original mode so it keeps its own size while the center rule positions it. Example:
		/// Amount 3 makes the badge visible with the text "3".
		/// </summary>
		public void RefreshContent(Items.ItemRef item)
		{
			m_icon.path = item.Item.getPathToIcon50x50();
                    m_icon.width_mode = ESizeMode.eWrap;
                    m_icon.height_mode = ESizeMode.eWrap;
                    m_icon.mode = UGUI_Icon.EMode.eOriginal;
			m_quantity.visible = true;
			m_quantity.text = item.Amount.ToString();
		}
	}
	#endregion
}
