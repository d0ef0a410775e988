/*
 * Builds one marker widget for a region map, a relative layout whose children are icon and label
 * variants stacked on the same anchor point, with each child's position given by a rule instead of
 * absolute coordinates. The constructor sets a 100 by 100 frame, and createChildren first runs the
 * base setup, then creates each child, sets its size mode, layering and content, and registers a
 * RuleDescription for it with addRule. Every child is kept in a public field, so code holding this
 * pointer can reach any variant or label after createChildren has run. Bottom-centre anchoring
 * with a vertical offset places most children, so the pieces line up on a shared baseline.
 */
namespace GameUI
{
	using UGUI;
	using UnityEngine;

	
	/// <summary>
	/// Each child is kept in a public field and built in createChildren. Before that call every
	/// field is null, so createChildren must run before any of them is read.
	/// </summary>
	public class UGUI_RegionMapLocationPointer : UGUI_RelativeLayout
	{
		/// <summary>
		/// The three plain pointer icons share one anchor (bottom centre, no offset) and one
		/// zet_order of 50, so they cover the same spot and differ only in texture.
		/// </summary>
		public UGUI_Icon m_icon_pointer_active;
		
		public UGUI_Icon m_icon_pointer_inactive;
		
		public UGUI_Icon m_icon_pointer_current;
		
		/// <summary>
		/// Progress text over a small background bitmap. Unlike most children it has a fixed 44 by
		/// 20 size instead of wrap sizing.
		/// </summary>
		public UGUI_Label m_label_progress;
		
		/// <summary>
		/// Number label placed just below the pointer's bottom edge by its layout rule.
		/// </summary>
		public UGUI_Label m_label_index;
		
		/// <summary>
		/// Padlock badge set off to the side of the pointer and given a higher zet_order than the
		/// pointer icons.
		/// </summary>
		public UGUI_Icon m_icon_padlock;
		
		/// <summary>
		/// The three gate icons are laid out exactly like the plain pointer icons, with the same
		/// anchor, offsets and zet_order.
		/// </summary>
		public UGUI_Icon m_icon_gate_current;
		
		public UGUI_Icon m_icon_gate_active;
		
		public UGUI_Icon m_icon_gate_inactive;
		
		/// <summary>
		/// Location name on a stretchable background, positioned by a percentage rule instead of a
		/// centre rule.
		/// </summary>
		public UGUI_Label m_label_name;
		
		/// <summary>
		/// The premium pointer variants repeat the plain pointer layout with their own textures.
		/// </summary>
		public UGUI_Icon m_icon_pointer_premium_active;
		
		public UGUI_Icon m_icon_pointer_premium_inactive;
		
		public UGUI_Icon m_icon_pointer_premium_current;
		
		/// <summary>
		/// The custom pointer icons are UGUI_DelayedIcon instances and get no named texture in
		/// createChildren.
		/// </summary>
		public UGUI_DelayedIcon m_icon_pointer_custom_enabled;
		
		public UGUI_DelayedIcon m_icon_pointer_custom_disabled;
		
		/// <summary>
		/// Tournament caption, styled like the name label and sharing its background texture.
		/// </summary>
		public UGUI_Label m_label_tournament;
		
		/// <summary>
		/// Championship badge with the highest zet_order of any child here, anchored to the centre
		/// rather than the bottom.
		/// </summary>
		public UGUI_Icon m_icon_championship;
		
		/// <summary>
		/// Gives the layout a 100 by 100 frame at (100, 100) before any children exist. The
		/// children's rules position them relative to this frame.
		/// </summary>
		public UGUI_RegionMapLocationPointer()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 100f;
			this.height = 100f;
		}
		
		/// <summary>
		/// Builds the whole child tree in one pass. Each child follows the same steps: construct
		/// it, add it with addChild, set its name, size modes and zet_order, assign its content,
		/// then register its RuleDescription with addRule. Calling this twice would create a second
		/// set of children and overwrite the field references to the first set.
		/// </summary>
		public override void createChildren()
		{
			// Base setup runs first so the layout is ready before decorateMe runs and before any
			// child is added.
			base.createChildren();
			decorateMe();
			// For every icon in this method, addChild comes before the property setup, and the
			// same instance is then passed to addRule.
			m_icon_pointer_active = new UGUI.UGUI_Icon();
			addChild(m_icon_pointer_active);
			m_icon_pointer_active.m_name = "m_icon_pointer_active";
			// Wrap sizing on both axes lets the texture's own size decide the icon's size.
			m_icon_pointer_active.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_active.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// The zet_order values used here are 0 for the name and tournament labels, 50 for the
			// pointer and gate icons, 100 for the progress and index labels and the custom icons,
			// 150 for the padlock and 1000 for the championship badge. They rank the children
			// against one another.
			m_icon_pointer_active.zet_order = 50;
			// The IconData takes its texture from the shared textures manager using the same path
			// string it stores as m_name, and it uses the standard UV rectangle.
			m_icon_pointer_active.icon_data = new SimpleGraphics.IconData
			                                  {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/location"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/location"};
			// eOriginal mode is used for every icon in this method.
			m_icon_pointer_active.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// The horizontal centre rule with h_param 0 and the bottom rule with v_param 0 put
			// this icon on the layout's bottom centre. The other eight pointer and gate variants
			// use the same values.
			UGUI_RelativeLayout.RuleDescription description;
			description = new UGUI_RelativeLayout.RuleDescription();
			description.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description.h_param = 0f;
			description.v_param = 0f;
			addRule(m_icon_pointer_active, description);
			// Inactive variant, built the same way as the active one with only the texture path
			// changed.
			m_icon_pointer_inactive = new UGUI.UGUI_Icon();
			addChild(m_icon_pointer_inactive);
			m_icon_pointer_inactive.m_name = "m_icon_pointer_inactive";
			m_icon_pointer_inactive.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_inactive.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_inactive.zet_order = 50;
			m_icon_pointer_inactive.icon_data = new SimpleGraphics.IconData
			                                    {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/location_inactive"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/location_inactive"};
			m_icon_pointer_inactive.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description2;
			description2 = new UGUI_RelativeLayout.RuleDescription();
			description2.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description2.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description2.h_param = 0f;
			description2.v_param = 0f;
			addRule(m_icon_pointer_inactive, description2);
			m_icon_pointer_current = new UGUI.UGUI_Icon();
			addChild(m_icon_pointer_current);
			m_icon_pointer_current.m_name = "m_icon_pointer_current";
			m_icon_pointer_current.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_current.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_current.zet_order = 50;
			m_icon_pointer_current.icon_data = new SimpleGraphics.IconData
			                                   {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/location_current"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/location_current"};
			m_icon_pointer_current.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description3;
			description3 = new UGUI_RelativeLayout.RuleDescription();
			description3.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description3.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description3.h_param = 0f;
			description3.v_param = 0f;
			addRule(m_icon_pointer_current, description3);
			// Fixed 44 by 20 size, so the label does not grow with its text. Its background bitmap
			// is 44 wide as well.
			m_label_progress = new UGUI.UGUI_Label();
			addChild(m_label_progress);
			m_label_progress.m_name = "m_label_progress";
			m_label_progress.width = 44f;
			m_label_progress.height = 20f;
			m_label_progress.zet_order = 100;
			// Initial text. It stays until something assigns the public label's text.
			m_label_progress.text = "22/30";
			m_label_progress.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_progress.rich_text = false;
			m_label_progress.clip_text = false;
			m_label_progress.max_lines = 0;
			// All labels in this method use the same font name and set off shadow and outline.
			// Only size, colour and padding differ.
			m_label_progress.font_name = "bebasneue";
			m_label_progress.font_size = 14;
			m_label_progress.font_style = FontStyle.Normal;
			// White text on this label. The index label below uses black text.
			m_label_progress.content_color = new Color32(255, 255, 255, 255);
			m_label_progress.show_text_shadow = false;
			m_label_progress.shadow_color = new Color32(0, 0, 0, 255);
			m_label_progress.shadow_offset = new Vector2(0f, 0f);
			m_label_progress.show_text_outline = false;
			// The background is attached to the label itself rather than added as a separate
			// child, so it moves with the label. It is 44 by 17, centred on both axes and shifted
			// by -2 on the y axis.
			m_label_progress.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
			                                   {
				m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/region_map/location_progress_bg"), m_rectangle = new Rect(0f, -2f, 44f, 17f), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
			UGUI_RelativeLayout.RuleDescription description4;
			description4 = new UGUI_RelativeLayout.RuleDescription();
			description4.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description4.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description4.h_param = 0f;
			// The progress label's v_param of 3 differs from the icons' 0, which moves it off the
			// shared baseline by 3 units.
			description4.v_param = 3f;
			addRule(m_label_progress, description4);
			m_label_index = new UGUI.UGUI_Label();
			addChild(m_label_index);
			m_label_index.m_name = "m_label_index";
			// These x and y values are set, but the bottom-centre rule registered for this label
			// also places it.
			m_label_index.x = 100f;
			m_label_index.y = 100f;
			m_label_index.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_index.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_index.zet_order = 100;
			m_label_index.text = "1";
			m_label_index.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_index.rich_text = false;
			m_label_index.clip_text = false;
			m_label_index.max_lines = 0;
			m_label_index.font_name = "bebasneue";
			// At size 24 this is the largest font used in this method.
			m_label_index.font_size = 24;
			m_label_index.font_style = FontStyle.Normal;
			m_label_index.content_color = new Color32(0, 0, 0, 255);
			m_label_index.show_text_shadow = false;
			m_label_index.shadow_color = new Color32(0, 0, 0, 255);
			m_label_index.shadow_offset = new Vector2(0f, 0f);
			m_label_index.show_text_outline = false;
			UGUI_RelativeLayout.RuleDescription description5;
			description5 = new UGUI_RelativeLayout.RuleDescription();
			description5.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description5.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description5.h_param = 0f;
			// A v_param of -17 is the opposite sign of the progress label's 3, which places the
			// two labels on opposite sides of the baseline.
			description5.v_param = -17f;
			addRule(m_label_index, description5);
			m_icon_padlock = new UGUI.UGUI_Icon();
			addChild(m_icon_padlock);
			m_icon_padlock.m_name = "m_icon_padlock";
			m_icon_padlock.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_padlock.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// A zet_order of 150 ranks the padlock above the pointer icons at 50 and the labels at
			// 100.
			m_icon_padlock.zet_order = 150;
			m_icon_padlock.icon_data = new SimpleGraphics.IconData
			                           {
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/location_pointer_padlock"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/location_pointer_padlock"
			};
			m_icon_padlock.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// Inline rule: an h_param of 20 moves the padlock sideways off the centre line, and a
			// v_param of -14 moves it off the baseline.
			addRule(m_icon_padlock, new UGUI_RelativeLayout.RuleDescription
			        {h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 20f, v_param = -14f});
			// The gate icons mirror the pointer icons' settings, all anchored at bottom centre
			// with zero offsets and zet_order 50.
			m_icon_gate_current = new UGUI.UGUI_Icon();
			addChild(m_icon_gate_current);
			m_icon_gate_current.m_name = "m_icon_gate_current";
			m_icon_gate_current.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gate_current.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gate_current.zet_order = 50;
			m_icon_gate_current.icon_data = new SimpleGraphics.IconData
			                                {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/gate_current"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/gate_current"};
			m_icon_gate_current.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description6;
			description6 = new UGUI_RelativeLayout.RuleDescription();
			description6.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description6.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description6.h_param = 0f;
			description6.v_param = 0f;
			addRule(m_icon_gate_current, description6);
			m_icon_gate_active = new UGUI.UGUI_Icon();
			addChild(m_icon_gate_active);
			m_icon_gate_active.m_name = "m_icon_gate_active";
			m_icon_gate_active.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gate_active.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gate_active.zet_order = 50;
			m_icon_gate_active.icon_data = new SimpleGraphics.IconData
			                               {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/gate"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/gate"};
			m_icon_gate_active.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description7;
			description7 = new UGUI_RelativeLayout.RuleDescription();
			description7.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description7.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description7.h_param = 0f;
			description7.v_param = 0f;
			addRule(m_icon_gate_active, description7);
			m_icon_gate_inactive = new UGUI.UGUI_Icon();
			addChild(m_icon_gate_inactive);
			m_icon_gate_inactive.m_name = "m_icon_gate_inactive";
			m_icon_gate_inactive.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gate_inactive.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_gate_inactive.zet_order = 50;
			m_icon_gate_inactive.icon_data = new SimpleGraphics.IconData
			                                 {
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/gate_inactive"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/gate_inactive"
			};
			m_icon_gate_inactive.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description8;
			description8 = new UGUI_RelativeLayout.RuleDescription();
			description8.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description8.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description8.h_param = 0f;
			description8.v_param = 0f;
			addRule(m_icon_gate_inactive, description8);
			// The name label wraps to its text, so its background must stretch. This is why it
			// uses a 3x3 bitmap instead of the plain bitmap used by the progress label.
			m_label_name = new UGUI.UGUI_Label();
			addChild(m_label_name);
			m_label_name.m_name = "m_label_name";
			m_label_name.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_name.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// A zet_order of 0 ranks this label lowest among the children.
			m_label_name.zet_order = 0;
			// Uneven padding (25 on the left, 12 on the right) widens the wrapped label more on
			// the left, and the stretched background covers that padding too.
			m_label_name.padding_left = 25f;
			m_label_name.padding_right = 12f;
			m_label_name.padding_top = 0f;
			m_label_name.padding_bottom = 0f;
			m_label_name.text = "JEZIORO BODEŃSKIE";
			m_label_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_name.rich_text = false;
			m_label_name.clip_text = false;
			m_label_name.max_lines = 0;
			m_label_name.font_name = "bebasneue";
			m_label_name.font_size = 20;
			m_label_name.font_style = FontStyle.Normal;
			m_label_name.content_color = new Color32(255, 255, 255, 255);
			m_label_name.show_text_shadow = false;
			m_label_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_name.shadow_offset = new Vector2(0f, 0f);
			m_label_name.show_text_outline = false;
			// The 3x3 background keeps 5-unit corners and edges fixed and stretches the middle.
			// Width follows the label in percentage mode, while height is explicit and comes from
			// the 26-unit rectangle height.
			m_label_name.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap
			                               {
				m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/region_map/location_name_bg"), m_rectangle = new Rect(0f, -1f, 16f, 26f), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit, horizontal_tiling = false, vertical_tiling = false
			}, false);
			// ePercentLeft with an h_param of 50 places the label by percentage instead of the
			// centre rule used elsewhere. The v_param of -21 sets its vertical offset from the
			// bottom anchor.
			addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription() {h_rule = UGUI.UGUI_Component.EPositioning.ePercentLeft, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 50f, v_param = -21f});
			// The premium variants repeat the plain pointer block: wrap sizing, zet_order 50,
			// eOriginal mode and a bottom-centre rule with zero offsets.
			m_icon_pointer_premium_active = new UGUI.UGUI_Icon();
			addChild(m_icon_pointer_premium_active);
			m_icon_pointer_premium_active.m_name = "m_icon_pointer_premium_active";
			m_icon_pointer_premium_active.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_premium_active.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_premium_active.zet_order = 50;
			m_icon_pointer_premium_active.icon_data = new SimpleGraphics.IconData
			                                          {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/premium_location"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/premium_location"};
			m_icon_pointer_premium_active.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description9;
			description9 = new UGUI_RelativeLayout.RuleDescription();
			description9.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description9.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description9.h_param = 0f;
			description9.v_param = 0f;
			addRule(m_icon_pointer_premium_active, description9);
			m_icon_pointer_premium_inactive = new UGUI.UGUI_Icon();
			addChild(m_icon_pointer_premium_inactive);
			m_icon_pointer_premium_inactive.m_name = "m_icon_pointer_premium_inactive";
			m_icon_pointer_premium_inactive.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_premium_inactive.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_premium_inactive.zet_order = 50;
			m_icon_pointer_premium_inactive.icon_data = new SimpleGraphics.IconData
			                                            {
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/premium_location_inactive"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/premium_location_inactive"
			};
			m_icon_pointer_premium_inactive.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description10;
			description10 = new UGUI_RelativeLayout.RuleDescription();
			description10.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description10.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description10.h_param = 0f;
			description10.v_param = 0f;
			addRule(m_icon_pointer_premium_inactive, description10);
			m_icon_pointer_premium_current = new UGUI.UGUI_Icon();
			addChild(m_icon_pointer_premium_current);
			m_icon_pointer_premium_current.m_name = "m_icon_pointer_premium_current";
			m_icon_pointer_premium_current.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_premium_current.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_premium_current.zet_order = 50;
			m_icon_pointer_premium_current.icon_data = new SimpleGraphics.IconData
			                                           {
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/region_map/premium_location_current"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/region_map/premium_location_current"
			};
			m_icon_pointer_premium_current.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description11;
			description11 = new UGUI_RelativeLayout.RuleDescription();
			description11.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description11.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description11.h_param = 0f;
			description11.v_param = 0f;
			addRule(m_icon_pointer_premium_current, description11);
			// Built like the other icons, but as UGUI_DelayedIcon. No texture path is named here.
			m_icon_pointer_custom_enabled = new UGUI_DelayedIcon();
			addChild(m_icon_pointer_custom_enabled);
			m_icon_pointer_custom_enabled.m_name = "m_icon_pointer_custom_enabled";
			m_icon_pointer_custom_enabled.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_custom_enabled.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_custom_enabled.zet_order = 100;
			m_icon_pointer_custom_enabled.icon_data = new SimpleGraphics.IconData
			                                          {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = string.Empty};
			m_icon_pointer_custom_enabled.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description12;
			description12 = new UGUI_RelativeLayout.RuleDescription();
			description12.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description12.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description12.h_param = 0f;
			// Both custom icons use a v_param of -24 and zet_order 100, so they share a spot
			// offset from the baseline.
			description12.v_param = -24f;
			addRule(m_icon_pointer_custom_enabled, description12);
			m_icon_pointer_custom_disabled = new UGUI_DelayedIcon();
			addChild(m_icon_pointer_custom_disabled);
			m_icon_pointer_custom_disabled.m_name = "m_icon_pointer_custom_disabled";
			m_icon_pointer_custom_disabled.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_custom_disabled.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_pointer_custom_disabled.zet_order = 100;
			m_icon_pointer_custom_disabled.icon_data = new SimpleGraphics.IconData
			                                           {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = string.Empty};
			m_icon_pointer_custom_disabled.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			UGUI_RelativeLayout.RuleDescription description13;
			description13 = new UGUI_RelativeLayout.RuleDescription();
			description13.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description13.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description13.h_param = 0f;
			description13.v_param = -24f;
			addRule(m_icon_pointer_custom_disabled, description13);
			// Built like the name label, but with symmetric 10-unit padding and font size 18.
			m_label_tournament = new UGUI.UGUI_Label();
			addChild(m_label_tournament);
			m_label_tournament.m_name = "m_label_tournament";
			m_label_tournament.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_tournament.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_tournament.zet_order = 0;
			m_label_tournament.padding_left = 10f;
			m_label_tournament.padding_right = 10f;
			m_label_tournament.padding_top = 0f;
			m_label_tournament.padding_bottom = 0f;
			m_label_tournament.text = "TURNIEJ";
			m_label_tournament.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_tournament.rich_text = false;
			m_label_tournament.clip_text = false;
			m_label_tournament.max_lines = 0;
			m_label_tournament.font_name = "bebasneue";
			m_label_tournament.font_size = 18;
			m_label_tournament.font_style = FontStyle.Normal;
			m_label_tournament.content_color = new Color32(255, 255, 255, 255);
			m_label_tournament.show_text_shadow = false;
			m_label_tournament.shadow_color = new Color32(0, 0, 0, 255);
			m_label_tournament.shadow_offset = new Vector2(0f, 0f);
			m_label_tournament.show_text_outline = false;
			// Uses the same background texture and 3x3 settings as the name label, so both
			// captions share one look.
			m_label_tournament.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap
			                                     {
				m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/region_map/location_name_bg"), m_rectangle = new Rect(0f, -1f, 16f, 26f), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit, horizontal_tiling = false, vertical_tiling = false
			}, false);
			UGUI_RelativeLayout.RuleDescription description14;
			description14 = new UGUI_RelativeLayout.RuleDescription();
			description14.h_rule = UGUI.UGUI_Component.EPositioning.eCenter;
			description14.v_rule = UGUI.UGUI_Component.EPositioning.eBottom;
			description14.h_param = 0f;
			// A v_param of 30 is the largest vertical offset in this method, placing this caption
			// farthest from the baseline in the positive direction.
			description14.v_param = 30f;
			addRule(m_label_tournament, description14);
			// Unlike every other icon here, no width or height mode is set, so this icon keeps the
			// UGUI_Icon defaults.
			m_icon_championship = new UGUI.UGUI_Icon();
			addChild(m_icon_championship);
			m_icon_championship.m_name = "m_icon_championship";
			m_icon_championship.zet_order = 1000;
			m_icon_championship.icon_data = new SimpleGraphics.IconData
			                                {
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/map_championship_icon"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/map_championship_icon"
			};
			m_icon_championship.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// Centre rule on both axes, with offsets of -25 and 14 from the layout's middle rather
			// than from its bottom.
			addRule(m_icon_championship, new UGUI_RelativeLayout.RuleDescription() {h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = -25f, v_param = 14f});
		}
		
		private void decorateMe()
		{
		}
	}
}
