/*
 * Builds a 124 by 120 ammo slot whose parts are created in createChildren, not in the constructor,
 * so every public field stays null until that method has run. Most parts sit inside m_ring, a
 * layout sized to fill the slot: the item view, two ring icons, the owned-count label, and a small
 * frame that holds a max icon and an infinity icon. Only the buy button is attached to the slot
 * itself. Nothing here shows, hides or fills these parts; they are left public for other code to
 * drive.
 */
namespace GameUI {
	
	public class UGUI_Ammo : UGUI.UGUI_RelativeLayout {
		/* publics */
		public UGUI.UGUI_RelativeLayout		m_ring;
		public UGUI_ButtonGreenBuy		m_buyButton;
		public UGUI_ViewItem 		m_icon;
		
		public UGUI.UGUI_Icon				m_ringGreen;
		public UGUI.UGUI_Icon				m_ringRed;
		
		public UGUI_ViewLabelItemsCount		m_ownCount;
		
		public UGUI.UGUI_RelativeLayout		m_maxFrame;
		public UGUI.UGUI_Icon				m_maxText;
		public UGUI.UGUI_Icon				m_infinity;
		
		/* constructors */
		public UGUI_Ammo() {
			// this
			this.width      = 124;
			this.height     = 120;
		}
		
		/* methods */
		override public void createChildren() {
			// The base setup runs first, before decorateMe and before any child of this slot
			// exists.
			base.createChildren();
			
			decorateMe();
			
			// m_ring is sized at 100 percent on both axes against the slot, so it takes the slot's
			// 124 by 120. Every element below except the buy button is added to it and positioned
			// by its rules.
			m_ring = new UGUI.UGUI_RelativeLayout();
			this.addChild(m_ring);
			m_ring.m_name = "m_ring";
			m_ring.percent_width = 100;
			m_ring.percent_height = 100;
			
				m_ring.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
				{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/ammo_choose_bg") ,
					m_rectangle = new UnityEngine.Rect(0, 0, 0, 0), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false
				},false);
			
			
			// The item view is centred with a vertical parameter of -12. The owned-count label
			// uses +22 on the same centre, which keeps the two 34 units apart.
			m_icon = new UGUI_ViewItem();
			m_ring.addChild(m_icon);
			m_icon.m_name = "m_icon";
			m_ring.addRule(m_icon, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = -12 });
			
			
			// The green and red rings get identical centre rules with zero offsets, so they occupy
			// exactly the same spot; nothing here chooses between them.
			m_ringGreen = new UGUI.UGUI_Icon();
				m_ring.addChild(m_ringGreen);
			m_ringGreen.m_name = "m_ringGreen";
				m_ringGreen.icon_data = new SimpleGraphics.IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/ammo_choose_ring_green") , m_uv = SimpleGraphics.IconData.RECT_STANDARD,m_name = "GUI_Elements/common_new/ammo_choose_ring_green" }	;
				m_ringGreen.mode = UGUI.UGUI_Icon.EMode.eOriginal;
				m_ring.addRule(m_ringGreen, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = 0 });
			
			m_ringRed = new UGUI.UGUI_Icon();
				m_ring.addChild(m_ringRed);
			m_ringRed.m_name = "m_ringRed";
				m_ringRed.icon_data = new SimpleGraphics.IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/ammo_choose_ring_red") , m_uv = SimpleGraphics.IconData.RECT_STANDARD ,m_name = "GUI_Elements/common_new/ammo_choose_ring_red" };
				m_ringRed.mode = UGUI.UGUI_Icon.EMode.eOriginal;
				m_ring.addRule(m_ringRed, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = 0 });
			
			m_ownCount = new UGUI_ViewLabelItemsCount();
				m_ring.addChild(m_ownCount);
			m_ownCount.m_name = "m_ownCount";
			m_ring.addRule(m_ownCount, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = 22 });
			
			
			// The fixed 78 by 28 size matches the 78 by 28 rectangle of the frame's black
			// background bitmap. The frame is bottom-centred in the ring with v_param -4, the same
			// rule the buy button gets on the slot, so both land in the same bottom-centre spot.
			m_maxFrame = new UGUI.UGUI_RelativeLayout();
				m_ring.addChild(m_maxFrame);
			m_maxFrame.m_name = "m_maxFrame";
				m_maxFrame.width      = 78;
				m_maxFrame.height     = 28;
				m_maxFrame.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/max_black_bg") , m_rectangle = new UnityEngine.Rect(0,0,78,28), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute },false);
				m_ring.addRule(m_maxFrame, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0, v_param = -4 });
			
			// m_maxText gets no rule and fills the whole frame at 100 percent on both axes.
			// m_infinity, added next, is centred with v_param -2, so both icons share the frame.
			m_maxText = new UGUI.UGUI_Icon();
				m_maxFrame.addChild(m_maxText);
			m_maxText.m_name = "m_maxText";
				m_maxText.percent_width = 100;
				m_maxText.percent_height = 100;
				m_maxText.icon_data = new SimpleGraphics.IconData() { m_texture= UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/equipment_new/equipment_weapon_modifier_max"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/equipment_new/equipment_weapon_modifier_max" };
				m_maxText.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			m_infinity = new UGUI.UGUI_Icon();
				m_maxFrame.addChild(m_infinity);
			m_infinity.m_name = "m_infinity";
				m_infinity.icon_data = new SimpleGraphics.IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/infinity"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name ="GUI_Elements/common_new/infinity" };
				m_infinity.mode = UGUI.UGUI_Icon.EMode.eOriginal;
				m_maxFrame.addRule(m_infinity, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = -2 });
				
			// This is added last, and to the slot rather than to the ring, so it sits beside
			// m_ring instead of among the ring's children.
			m_buyButton = new UGUI_ButtonGreenBuy();
			this.addChild(m_buyButton);
			m_buyButton.m_name = "m_buyButton";
			this.addRule(m_buyButton, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0, v_param = -4 });

		}

		
		private void decorateMe() {	
		}
	}
}
