/*
 * Builds a full-width row 192 high, split into an ammo panel and an equipment panel, each a 456 by
 * 192 vertical box. createChildren first lets decorateMe draw a separator along the row's top. It
 * then builds the two panels the same way: a 40-high title label with a bottom separator and
 * decoration, followed by an empty horizontal box 152 high that wraps its width and centres what
 * it holds. 40 plus 152 gives exactly the 192 panel height. The two boxes are public, and nothing
 * here adds items to them.
 */
namespace GameUI {
	
	public class UGUI_AmmoAndEquipment : UGUI.UGUI_HBox {
		/* publics */
		public UGUI.UGUI_VBox				m_ammo_panel;		
		public UGUI.UGUI_VBox				m_equipment_panel;
			
		public UGUI.UGUI_Label				m_ammo_label;
		public UGUI.UGUI_HBox				m_ammo_wrapper;
		
		public UGUI.UGUI_Label				m_equipment_label;
		public UGUI.UGUI_HBox				m_equipment_wrapper;
		
		/* constructors */
		public UGUI_AmmoAndEquipment() {
			// this
			percent_width	= 100;
			height      	= 192;
		}
		
		/* methods */
		override public void createChildren() {
			base.createChildren();

			// decorateMe runs before either panel is created, so the top separator is added to
			// this row ahead of its children.
			decorateMe();
			
			m_ammo_panel = new UGUI.UGUI_VBox();
			this.addChild(m_ammo_panel);
			m_ammo_panel.m_name = "m_ammo_panel";
			m_ammo_panel.width 	= 456;
			m_ammo_panel.height = 192;
			// The ammo panel registers weight 10 against the 20 given to the equipment panel
			// below, a 1 to 2 ratio, even though both panels also carry the same fixed 456 width.
			this.addWeight(m_ammo_panel,10);
			{
				
			m_ammo_label = new UGUI.UGUI_Label  ();
				m_ammo_panel.addChild(m_ammo_label);
			m_ammo_label.m_name = "m_ammo_label";
				m_ammo_label.percent_width = 100;
				m_ammo_label.height = 40;
				m_ammo_label.padding_left = 0;
				m_ammo_label.padding_right = 0;
				m_ammo_label.padding_top = 2;
				m_ammo_label.padding_bottom = 0;
				// The title is looked up by the key ammo.title once, when createChildren runs;
				// showing different text later means setting m_ammo_label.text again.
				m_ammo_label.text = Model.Common.GetText("ammo.title");
				m_ammo_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
				m_ammo_label.rich_text = false;
				m_ammo_label.font_name = "bebasneue";
				m_ammo_label.font_size = 26;
				m_ammo_label.font_style = UnityEngine.FontStyle.Normal;
				m_ammo_label.content_color = new UnityEngine.Color32 (255,255,255,255); 
				m_ammo_label.show_text_shadow = false;
				m_ammo_label.shadow_color = new UnityEngine.Color32 (0,0,0,255);
				m_ammo_label.shadow_offset = new UnityEngine.Vector2 (0,0);
				m_ammo_label.show_text_outline = false;
				   
				// The separator line is bottom-aligned, takes percentage width and wrap height,
				// and has both tiling flags off. The decoration bitmap added next is centred on
				// that same bottom edge, so it sits over the line's middle.
				m_ammo_label.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
				{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator") ,
					m_rectangle = new UnityEngine.Rect(0, 0, 2, 2), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
				},false);
				   
				m_ammo_label.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
				{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration") , m_rectangle = new UnityEngine.Rect(0, 9, 17, 9), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom
				},false);
			
			// Within the panel, the label has weight 10 and the wrapper 20, the same 1 to 2 split
			// the row uses for its two panels.
			m_ammo_panel.addWeight(m_ammo_label,10);
			
			m_ammo_wrapper = new UGUI.UGUI_HBox();
			m_ammo_panel.addChild(m_ammo_wrapper);
			m_ammo_wrapper.m_name = "m_ammo_wrapper";
			// Width wraps the contents while height stays fixed at 152. Gaps of 10 separate
			// whatever items are added, and auto_layout centres them in the panel.
			m_ammo_wrapper.width_mode  = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_ammo_wrapper.height = 152;
			m_ammo_wrapper.gaps = 10;
			m_ammo_wrapper.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			m_ammo_panel.addWeight(m_ammo_wrapper,20);
			}

			m_equipment_panel = new UGUI.UGUI_VBox();
			this.addChild(m_equipment_panel);
			m_equipment_panel.m_name = "m_equipment_panel";
			m_equipment_panel.width 	= 456;
			m_equipment_panel.height 	= 192;
		  	// Only the equipment panel carries this 2 by 142 bitmap, placed at its left and bottom
		  	// edges, so it marks the boundary with the ammo panel to its left. Its 142 height is
		  	// 10 less than the 152 wrapper height.
		  	m_equipment_panel.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
				{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/ammo_separator"), m_rectangle = new UnityEngine.Rect(0, 0, 2, 142), m_rule_h = UGUI.UGUI_Component.EPositioning.eLeft,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom
				},false);
			this.addWeight(m_equipment_panel,20);
			{
			// The equipment title repeats the ammo label's settings exactly and differs only in
			// its text key, equipment.title, so a style change has to be made in both places.
			m_equipment_label = new UGUI.UGUI_Label  ();
				m_equipment_panel.addChild(m_equipment_label);
			m_equipment_label.m_name = "m_equipment_label";
				m_equipment_label.percent_width = 100;
				m_equipment_label.height = 40;
				m_equipment_label.padding_left = 0;
				m_equipment_label.padding_right = 0;
				m_equipment_label.padding_top = 2;
				m_equipment_label.padding_bottom = 0;
				m_equipment_label.text = Model.Common.GetText("equipment.title");
				m_equipment_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
				m_equipment_label.rich_text = false;
				m_equipment_label.font_name = "bebasneue";
				m_equipment_label.font_size = 26;
				m_equipment_label.font_style = UnityEngine.FontStyle.Normal;
				m_equipment_label.content_color = new UnityEngine.Color32 (255,255,255,255); 
				m_equipment_label.show_text_shadow = false;
				m_equipment_label.shadow_color = new UnityEngine.Color32 (0,0,0,255);
				m_equipment_label.shadow_offset = new UnityEngine.Vector2 (0,0);
				m_equipment_label.show_text_outline = false;
				   
				m_equipment_label.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
				{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator") ,
					m_rectangle = new UnityEngine.Rect(0, 0, 2, 2), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
				},false);
				   
				m_equipment_label.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
				{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration") , m_rectangle = new UnityEngine.Rect(0, 9, 17, 9), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom
				},false);
			
			
			m_equipment_panel.addWeight(m_equipment_label,10);
			
			m_equipment_wrapper = new UGUI.UGUI_HBox();
			m_equipment_panel.addChild(m_equipment_wrapper);
			m_equipment_wrapper.m_name = "m_equipment_wrapper";
			m_equipment_wrapper.width_mode  = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_equipment_wrapper.height = 152;
			m_equipment_wrapper.gaps = 10;
			m_equipment_wrapper.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			m_equipment_panel.addWeight(m_equipment_wrapper,20);
			}
			
		}

		
		private void decorateMe() {			
		  	// Adds a percentage-wide, wrap-high separator aligned to the row's top edge, the
		  	// counterpart of the bottom-aligned separators under each title.
		  	this.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
				{
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator") ,
					m_rectangle = new UnityEngine.Rect(0, 0, 2, 2), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eTop,
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
				},false);
		  
		}
	}
}
