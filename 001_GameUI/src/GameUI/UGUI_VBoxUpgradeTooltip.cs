/*
 * Builds a tooltip panel of fixed width that shows a modifiers text line followed by a price row.
 * The price row holds a silver group and a gold group, each an icon next to a label. The
 * constructor sets the panel's size, padding and centring. createChildren first calls the base,
 * then decorateMe to attach a top separator bitmap, then creates and nests the children. The
 * public fields keep references to the created parts so their texts can be changed after
 * createChildren has run.
 */
namespace GameUI {

	public class UGUI_VBoxUpgradeTooltip: UGUI.UGUI_VBox {

		/// <summary>
		/// Each of these fields is assigned only in createChildren, so all of them are null until
		/// that method has run.
		/// </summary>
		public UGUI.UGUI_Label	    m_label_modifiers;
		public UGUI.UGUI_HBox	    m_hbox_price;
		public UGUI.UGUI_HBox		m_hbox_price_silver;
		public UGUI.UGUI_HBox		m_hbox_price_gold;
		public UGUI_DelayedIcon		m_icon_coins;
		public UGUI.UGUI_Label		m_label_price_silver;
		public UGUI_DelayedIcon		m_icon_price_gold;
		public UGUI.UGUI_Label		m_label_price_gold;

		/// <summary>
		/// Width is fixed at 200 while height is left to eWrap. The padding and the 8-unit gap
		/// between children are set here, before createChildren adds any child.
		/// </summary>
		public UGUI_VBoxUpgradeTooltip() {
			x					= 100.0f;
			y					= 100.0f;
			width				= 200.0f;
			height_mode			= UGUI.UGUI_Component.ESizeMode.eWrap;

			padding_left		= 15.0f;
			padding_right		= 15.0f;
			padding_top			= 8.0f;
			padding_bottom		= 10.0f;

			gaps				= 8.0f;

			auto_layout			= UGUI.UGUI_Component.EPositioning.eCenter;
		}

		public override void createChildren() {
			// The base's children come first, then the separator decoration, then this class's own
			// children, so these are appended after anything the base adds.
			base.createChildren();
			decorateMe();
			{
				// Added to the panel before the price row, so it is first among this class's
				// children. Its text and font keep these initial values until something assigns to
				// m_label_modifiers.
				m_label_modifiers = new UGUI.UGUI_Label();
					addChild( m_label_modifiers );
					m_label_modifiers.m_name						= "m_label_modifiers";
					m_label_modifiers.width_mode					= UGUI.UGUI_Component.ESizeMode.eWrap;
					m_label_modifiers.height_mode					= UGUI.UGUI_Component.ESizeMode.eWrap;
					m_label_modifiers.padding_left					= 0.0f;
					m_label_modifiers.padding_right					= 0.0f;
					m_label_modifiers.padding_top					= 0.0f;
					m_label_modifiers.padding_bottom				= 0.0f;
					m_label_modifiers.text							= "Diabelskość +666";
					m_label_modifiers.text_horizontal_alignment		= UGUI.UGUI_Component.EPositioning.eCenter;
					m_label_modifiers.rich_text						= false;
					m_label_modifiers.clip_text						= false;
					m_label_modifiers.max_lines						= 0;
					m_label_modifiers.font_name						= "arial";
					m_label_modifiers.font_size						= 13;
					m_label_modifiers.font_style					= UnityEngine.FontStyle.Normal;
					m_label_modifiers.content_color				    = new UnityEngine.Color32(255, 255, 255, 255);
					m_label_modifiers.show_text_shadow				= false;
					m_label_modifiers.shadow_color					= new UnityEngine.Color32(0, 0, 0, 255);
					m_label_modifiers.shadow_offset					= new UnityEngine.Vector2(0,0);
					m_label_modifiers.show_text_outline				= false;}
			{
				// Row holding both price groups with a gap of 20 between them. It is eWrap in both
				// directions and is placed by the panel's eCenter layout.
				m_hbox_price = new UGUI.UGUI_HBox();
					addChild( m_hbox_price );
					m_hbox_price.m_name								= "m_hbox_price";
					m_hbox_price.width_mode							= UGUI.UGUI_Component.ESizeMode.eWrap;
					m_hbox_price.height_mode						= UGUI.UGUI_Component.ESizeMode.eWrap;
					m_hbox_price.gaps								= 20.0f;
					m_hbox_price.auto_layout						= UGUI.UGUI_Component.EPositioning.eCenter;
					// A 2 by 49 separator is attached to the row as a display element, not as a
					// child, and is centred on both axes. Its icon data comes ready-made by path
					// through get, while the icons below build theirs from getTexture.
					m_hbox_price.addDisplayElement( new UGUI.UGUI_DisplayElementBitmap() {
						m_state					    = (string.Empty),
						icon_data					= UGUI_Manager.layout_manager.m_textures_manager.get
						                                ( "GUI_Elements/common_new/table_separator" ),
						m_rectangle					= new UnityEngine.Rect(0,0,2,49),
						m_rule_h					= UGUI.UGUI_Component.EPositioning.eCenter,
						m_rule_v					= UGUI.UGUI_Component.EPositioning.eCenter,
					}, false );
						// The silver group is added to the row before the gold group, so it comes
						// first in the row's child order. Each group nests an icon and then a
						// label.
						m_hbox_price_silver = new UGUI.UGUI_HBox();
							m_hbox_price.addChild( m_hbox_price_silver );
							m_hbox_price_silver.m_name						= "m_hbox_price_silver";
							m_hbox_price_silver.width_mode					= UGUI.UGUI_Component.ESizeMode.eWrap;
							m_hbox_price_silver.height_mode					= UGUI.UGUI_Component.ESizeMode.eWrap;
							{
								m_icon_coins = new GameUI.UGUI_DelayedIcon();
									m_hbox_price_silver.addChild( m_icon_coins );
									m_icon_coins.m_name						= "m_icon_coins";
									m_icon_coins.width						= 35.0f;
									m_icon_coins.height						= 26.0f;
									// Icon data is built from the texture looked up by path,
									// standard UVs and an m_name equal to that same path. Change
									// both strings together so they keep matching.
									m_icon_coins.icon_data					= new SimpleGraphics.IconData() {
										m_texture							= UGUI_Manager.layout_manager.m_textures_manager.getTexture( 
										   "GUI_Elements/shop/shop_item_button_buy_coins" ),
										m_uv								= SimpleGraphics.IconData.RECT_STANDARD,
										m_name								= "GUI_Elements/shop/shop_item_button_buy_coins",
									};
									// eStretch here, while the gold icon uses eZoom, although both
									// icon boxes are 35 by 26.
									m_icon_coins.mode					    = UGUI.UGUI_Icon.EMode.eStretch;}
							{
								m_label_price_silver = new UGUI.UGUI_Label();
									m_hbox_price_silver.addChild( m_label_price_silver );
									m_label_price_silver.m_name						= "m_label_price_silver";
									// With a fixed width of 45, the label's box stays the same
									// size whether the text is 10 or 99999. clip_text is false, so
									// longer text is not clipped to it.
									m_label_price_silver.width						= 45.0f;
									m_label_price_silver.height_mode				= UGUI.UGUI_Component.ESizeMode.eWrap;
									m_label_price_silver.padding_left				= 0.0f;
									m_label_price_silver.padding_right				= 0.0f;
									m_label_price_silver.padding_top				= 0.0f;
									m_label_price_silver.padding_bottom				= 0.0f;
									m_label_price_silver.text						= "99999";
									m_label_price_silver.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter;
									m_label_price_silver.rich_text					= false;
									m_label_price_silver.clip_text					= false;
									m_label_price_silver.max_lines					= 0;
									m_label_price_silver.font_name					= "bebasneue";
									m_label_price_silver.font_size					= 20;
									m_label_price_silver.font_style					= UnityEngine.FontStyle.Normal;
									m_label_price_silver.content_color				= new UnityEngine.Color32(255, 255, 255, 255);
									m_label_price_silver.show_text_shadow			= false;
									m_label_price_silver.shadow_color				= new UnityEngine.Color32(0, 0, 0, 255);
									m_label_price_silver.shadow_offset				= new UnityEngine.Vector2(1,1);
									m_label_price_silver.show_text_outline			= false;}
						// Built the same way as the silver group, and added to the row after it.
						m_hbox_price_gold = new UGUI.UGUI_HBox();
							m_hbox_price.addChild( m_hbox_price_gold );
							m_hbox_price_gold.m_name						= "m_hbox_price_gold";
							m_hbox_price_gold.width_mode					= UGUI.UGUI_Component.ESizeMode.eWrap;
							m_hbox_price_gold.height_mode					= UGUI.UGUI_Component.ESizeMode.eWrap;
							{
								m_icon_price_gold = new GameUI.UGUI_DelayedIcon();
									m_hbox_price_gold.addChild( m_icon_price_gold );
									m_icon_price_gold.m_name						= "m_icon_price_gold";
									m_icon_price_gold.width						= 35.0f;
									m_icon_price_gold.height						= 26.0f;
									m_icon_price_gold.icon_data					= new SimpleGraphics.IconData() {
										m_texture							= UGUI_Manager.layout_manager.m_textures_manager.getTexture( 
										   "GUI_Elements/shop/shop_item_button_buy_banknotes" ),
										m_uv								= SimpleGraphics.IconData.RECT_STANDARD,
										m_name								= "GUI_Elements/shop/shop_item_button_buy_banknotes",
									};
									m_icon_price_gold.mode					    = UGUI.UGUI_Icon.EMode.eZoom;}
							{
								m_label_price_gold = new UGUI.UGUI_Label();
									m_hbox_price_gold.addChild( m_label_price_gold );
									m_label_price_gold.m_name						= "m_label_price_gold";
									m_label_price_gold.width						= 45.0f;
									m_label_price_gold.height_mode					= UGUI.UGUI_Component.ESizeMode.eWrap;
									// A left padding of -15 is the only negative padding in this
									// layout. The silver label keeps 0, so the two labels do not
									// sit identically beside their icons.
									m_label_price_gold.padding_left					= -15f;
									m_label_price_gold.padding_right				= 0.0f;
									m_label_price_gold.padding_top					= 0.0f;
									m_label_price_gold.padding_bottom				= 0.0f;
									m_label_price_gold.text						= "10";
									m_label_price_gold.text_horizontal_alignment	= UGUI.UGUI_Component.EPositioning.eCenter;
									m_label_price_gold.rich_text					= false;
									m_label_price_gold.clip_text					= false;
									m_label_price_gold.max_lines					= 0;
									m_label_price_gold.font_name					= "bebasneue";
									m_label_price_gold.font_size					= 20;
									m_label_price_gold.font_style					= UnityEngine.FontStyle.Normal;
									m_label_price_gold.content_color				= new UnityEngine.Color32(255, 255, 255, 255);
									m_label_price_gold.show_text_shadow			= false;
									m_label_price_gold.shadow_color				= new UnityEngine.Color32(0, 0, 0, 255);
									m_label_price_gold.shadow_offset				= new UnityEngine.Vector2(1,1);
									m_label_price_gold.show_text_outline			= false;
							}
			}
		}

		/// <summary>
		/// Attaches a 3x3 bitmap cut from a 49 by 2 source, with fixed 3-unit left and right edges
		/// and zero top and bottom edges. It is anchored top centre, uses percentage width and
		/// eWrap height, and has no tiling. It is called only from createChildren, after the base
		/// children and before this class's own.
		/// </summary>
		private void decorateMe() {
			addDisplayElement( new UGUI.UGUI_DisplayElement3x3Bitmap() {
				m_state					    = (string.Empty),
				icon_data					= UGUI_Manager.layout_manager.m_textures_manager.get
				                                ( "GUI_Elements/common_new/separator_alpha" ),
				m_rectangle					= new UnityEngine.Rect(0,0,49,2),
				m_rule_h					= UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v					= UGUI.UGUI_Component.EPositioning.eTop,
				const_left					= 3f,
				const_right					= 3f,
				const_top					= 0f,
				const_bottom				= 0f,
				m_width_mode				= UGUI.UGUI_Component.ESizeMode.ePercentage,
				m_height_mode				= UGUI.UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling			= false,
				vertical_tiling				= false,
			}, false );
		}
	}
}
