/*
 * Builds a two-offer purchase popup and the item-with-amount widget it uses, entirely in code.
 * UGUI_EquipmentBuy fixes its size in the constructor. Its createChildren builds a header, two
 * half-width offer panels anchored bottom-left and bottom-right, and a vertical separator between
 * them. Each panel holds a label, an item-with-amount view and a vertical box of silver and gold
 * buy buttons; the right panel also carries a badge label. UGUI_ViewItemWithAmount adds item,
 * amount, size and max properties whose setters only mark a dirty flag and call
 * invalidateProperties. commitProperties later copies those values into the child widgets, so
 * createChildren must have run before the first commit.
 */
using System.Xml.Serialization;
using UGUI;

namespace GameUI
{
    /// <summary>
    /// Popup with a header over two mirrored offer panels, each offering one item for silver or
    /// gold.
    /// </summary>
    public class UGUI_EquipmentBuy : UGUI_RelativeLayout
    {
        /// <summary>
        /// Every child field is public, assigned only in createChildren, and null until that method
        /// runs.
        /// </summary>
        public UGUI.UGUI_RelativeLayout m_left_offer;
        public UGUI.UGUI_Label m_header;
        public UGUI.UGUI_RelativeLayout m_right_offer;
        public UGUI.UGUI_HBox m_separator;
		public UGUI.UGUI_Label m_left_offer_label;
		public GameUI.UGUI_ViewItemWithAmount m_left_item;
		public UGUI.UGUI_VBox m_left_btns;
		public UGUI.UGUI_Label m_right_offer_label;
		public GameUI.UGUI_ViewItemWithAmount m_right_item;
		public UGUI.UGUI_VBox m_right_btns;
		public UGUI.UGUI_Label m_promo;
		public GameUI.UGUI_ButtonBuyItemBySilver m_left_btn_silver;
		public GameUI.UGUI_ButtonBuyItemByGold m_left_btn_gold;
		public GameUI.UGUI_ButtonBuyItemBySilver m_right_btn_silver;
		public GameUI.UGUI_ButtonBuyItemByGold m_right_btn_gold;

        /// <summary>
        /// Only size and padding are set here, as a fixed 930 by 384 box; no children exist until
        /// createChildren.
        /// </summary>
        public UGUI_EquipmentBuy()
        {
            x = 0f;
            y = 0f;
            width = 930f;
            height = 384f;
            padding_top = 9f;
            padding_bottom = 10f;
            padding_left = 10f;
            padding_right = 10f;
        }

        public override void createChildren()
        {
			// The base setup runs first, then the window background is added through decorateMe,
			// and only then are the children built.
			base.createChildren();

			decorateMe();

			// Each panel is 50 percent wide, so the two panels together span the popup, one
			// anchored left and one anchored right.
			m_left_offer = new UGUI.UGUI_RelativeLayout();
			addChild(m_left_offer);
			m_left_offer.m_name = "m_left_offer";
			m_left_offer.percent_width = 50f;
			m_left_offer.height = 364f;
			// Three background layers: a 185 by 134 decoration centred horizontally at y 100, a
			// 60-high tiled strip at the panel's top, and a 130-high tiled strip anchored to its
			// bottom.
			m_left_offer.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/popup_buy_item_decoration"),m_rectangle = new UnityEngine.Rect(0f,100f,185f,134f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute},false);
			m_left_offer.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),m_rectangle = new UnityEngine.Rect(0f,0f,455f,60f),m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,horizontal_tiling = true,vertical_tiling = true},false);
			m_left_offer.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),m_rectangle = new UnityEngine.Rect(0f,0f,455f,130f),m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,horizontal_tiling = true,vertical_tiling = true},false);
			// Zero offsets pin the panel to the popup's bottom-left corner.
			addRule(m_left_offer,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eLeft,v_rule = UGUI.UGUI_Component.EPositioning.eBottom,h_param = 0f,v_param = 0f});
			m_left_offer_label = new UGUI.UGUI_Label();
			m_left_offer.addChild(m_left_offer_label);
			m_left_offer_label.m_name = "m_left_offer_label";
			m_left_offer_label.x = 0f;
			m_left_offer_label.y = 0f;
			m_left_offer_label.percent_width = 100f;
			m_left_offer_label.height = 40f;
			m_left_offer_label.padding_left = 0f;
			m_left_offer_label.padding_right = 0f;
			m_left_offer_label.padding_top = 4f;
			m_left_offer_label.padding_bottom = 0f;
			m_left_offer_label.text = "Lewa oferta";
			m_left_offer_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			// Rich text is on, so markup tags in the label text are interpreted rather than drawn
			// literally.
			m_left_offer_label.rich_text = true;
			m_left_offer_label.clip_text = false;
			m_left_offer_label.max_lines = 0;
			m_left_offer_label.font_name = "bebasneue";
			m_left_offer_label.font_size = 26;
			m_left_offer_label.font_style = UnityEngine.FontStyle.Normal;
			m_left_offer_label.content_color = new UnityEngine.Color32(255, 255, 255, 255);
			m_left_offer_label.show_text_shadow = true;
			m_left_offer_label.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
			m_left_offer_label.shadow_offset = new UnityEngine.Vector2(0f,-2f);
			m_left_offer_label.show_text_outline = false;
			// The 2 by 2 separator texture is sized by percentage along the label's bottom edge,
			// and a 17 by 9 ornament is centred on it.
			m_left_offer_label.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),m_rectangle = new UnityEngine.Rect(0f,0f,2f,2f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,horizontal_tiling = false,vertical_tiling = false},false);
			m_left_offer_label.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),m_rectangle = new UnityEngine.Rect(0f,9f,17f,9f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom},false);
			// The label is centred horizontally and placed 60 below the panel's top.
			m_left_offer.addRule(m_left_offer_label,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter,v_rule = UGUI.UGUI_Component.EPositioning.eTop,h_param = 0f,v_param = 60f});
			m_left_item = new GameUI.UGUI_ViewItemWithAmount();
			m_left_offer.addChild(m_left_item);
			m_left_item.m_name = "m_left_item";
			m_left_item.x = 0f;
			m_left_item.y = 0f;
			// The item view is centred with a horizontal nudge of 4 and sits 112 below the panel's
			// top.
			m_left_offer.addRule(m_left_item,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter,v_rule = UGUI.UGUI_Component.EPositioning.eTop,h_param = 4f,v_param = 112f});
			// The buttons stack vertically in a 256-wide box that wraps its height, with 15
			// between them and centred children.
			m_left_btns = new UGUI.UGUI_VBox();
			m_left_offer.addChild(m_left_btns);
			m_left_btns.m_name = "m_left_btns";
			m_left_btns.width = 256f;
			m_left_btns.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_left_btns.gaps = 15f;
			m_left_btns.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			m_left_offer.addRule(m_left_btns,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter,v_rule = UGUI.UGUI_Component.EPositioning.eCenter,h_param = 0f,v_param = 116f});
			m_left_btn_silver = new GameUI.UGUI_ButtonBuyItemBySilver();
			m_left_btns.addChild(m_left_btn_silver);
			m_left_btn_silver.m_name = "m_left_btn_silver";
			// The silver button is added first and given weight 2; the gold button follows with
			// weight 1.
			m_left_btns.addWeight(m_left_btn_silver,2);
			m_left_btn_gold = new GameUI.UGUI_ButtonBuyItemByGold();
			m_left_btns.addChild(m_left_btn_gold);
			m_left_btn_gold.m_name = "m_left_btn_gold";
			m_left_btns.addWeight(m_left_btn_gold,1);
			// The header spans the full width at 60 high and uses a yellow 36-point font. Unlike
			// the other children it is added without a positioning rule.
			m_header = new UGUI.UGUI_Label();
			addChild(m_header);
			m_header.m_name = "m_header";
			m_header.percent_width = 100f;
			m_header.height = 60f;
			m_header.text = "AMUNICJA BLA BLA";
			m_header.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_header.rich_text = false;
			m_header.clip_text = false;
			m_header.max_lines = 0;
			m_header.font_name = "bebasneue";
			m_header.font_size = 36;
			m_header.font_style = UnityEngine.FontStyle.Normal;
			m_header.content_color = new UnityEngine.Color32(233, 231, 25, 255);
			m_header.show_text_shadow = true;
			m_header.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
			m_header.shadow_offset = new UnityEngine.Vector2(0f,-2f);
			m_header.show_text_outline = false;
			// The right panel repeats every value of the left panel except its right-hand anchor
			// and its label text, so a layout change usually has to be made on both sides.
			m_right_offer = new UGUI.UGUI_RelativeLayout();
			addChild(m_right_offer);
			m_right_offer.m_name = "m_right_offer";
			m_right_offer.percent_width = 50f;
			m_right_offer.height = 364f;
			m_right_offer.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/popup_buy_item_decoration"),m_rectangle = new UnityEngine.Rect(0f,100f,185f,134f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute},false);
			m_right_offer.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),m_rectangle = new UnityEngine.Rect(0f,0f,455f,60f),m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,horizontal_tiling = true,vertical_tiling = true},false);
			m_right_offer.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),m_rectangle = new UnityEngine.Rect(0f,0f,455f,130f),m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,horizontal_tiling = true,vertical_tiling = true},false);
			addRule(m_right_offer,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eRight,v_rule = UGUI.UGUI_Component.EPositioning.eBottom,h_param = 0f,v_param = 0f});
			m_right_offer_label = new UGUI.UGUI_Label();
			m_right_offer.addChild(m_right_offer_label);
			m_right_offer_label.m_name = "m_right_offer_label";
			m_right_offer_label.x = 0f;
			m_right_offer_label.y = 0f;
			m_right_offer_label.percent_width = 100f;
			m_right_offer_label.height = 40f;
			m_right_offer_label.padding_left = 0f;
			m_right_offer_label.padding_right = 0f;
			m_right_offer_label.padding_top = 4f;
			m_right_offer_label.padding_bottom = 0f;
			m_right_offer_label.text = "prawa oferta";
			m_right_offer_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_right_offer_label.rich_text = true;
			m_right_offer_label.clip_text = false;
			m_right_offer_label.max_lines = 0;
			m_right_offer_label.font_name = "bebasneue";
			m_right_offer_label.font_size = 26;
			m_right_offer_label.font_style = UnityEngine.FontStyle.Normal;
			m_right_offer_label.content_color = new UnityEngine.Color32(255, 255, 255, 255);
			m_right_offer_label.show_text_shadow = true;
			m_right_offer_label.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
			m_right_offer_label.shadow_offset = new UnityEngine.Vector2(0f,-2f);
			m_right_offer_label.show_text_outline = false;
			m_right_offer_label.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),m_rectangle = new UnityEngine.Rect(0f,0f,2f,2f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,horizontal_tiling = false,vertical_tiling = false},false);
			m_right_offer_label.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),m_rectangle = new UnityEngine.Rect(0f,9f,17f,9f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom},false);
			m_right_offer.addRule(m_right_offer_label,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter,v_rule = UGUI.UGUI_Component.EPositioning.eTop,h_param = 0f,v_param = 60f});
			m_right_item = new GameUI.UGUI_ViewItemWithAmount();
			m_right_offer.addChild(m_right_item);
			m_right_item.m_name = "m_right_item";
			m_right_item.x = 0f;
			m_right_item.y = 0f;
			m_right_offer.addRule(m_right_item,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter,v_rule = UGUI.UGUI_Component.EPositioning.eTop,h_param = 4f,v_param = 112f});
			m_right_btns = new UGUI.UGUI_VBox();
			m_right_offer.addChild(m_right_btns);
			m_right_btns.m_name = "m_right_btns";
			m_right_btns.width = 256f;
			m_right_btns.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_right_btns.gaps = 15f;
			m_right_btns.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			m_right_offer.addRule(m_right_btns,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter,v_rule = UGUI.UGUI_Component.EPositioning.eCenter,h_param = 0f,v_param = 116f});
			m_right_btn_silver = new GameUI.UGUI_ButtonBuyItemBySilver();
			m_right_btns.addChild(m_right_btn_silver);
			m_right_btn_silver.m_name = "m_right_btn_silver";
			m_right_btns.addWeight(m_right_btn_silver,2);
			m_right_btn_gold = new GameUI.UGUI_ButtonBuyItemByGold();
			m_right_btns.addChild(m_right_btn_gold);
			m_right_btn_gold.m_name = "m_right_btn_gold";
			m_right_btns.addWeight(m_right_btn_gold,1);
			// The badge is a 46 by 46 label drawn over a bitmap of the same size. It belongs only
			// to the right panel.
			m_promo = new UGUI.UGUI_Label();
			m_right_offer.addChild(m_promo);
			m_promo.m_name = "m_promo";
			m_promo.width = 46f;
			m_promo.height = 46f;
			// The rich-text size tag draws the percent sign at 16 while the digits use the
			// 20-point font.
			m_promo.text = "-30<size=16>%</size>";
			m_promo.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_promo.rich_text = true;
			m_promo.clip_text = false;
			m_promo.max_lines = 1;
			m_promo.font_name = "bebasneue";
			m_promo.font_size = 20;
			m_promo.font_style = UnityEngine.FontStyle.Normal;
			m_promo.content_color = new UnityEngine.Color32(255, 255, 255, 255);
			m_promo.show_text_shadow = true;
			m_promo.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
			// This shadow falls down and to the right at (2, 1), unlike the (0, -2) used by the
			// other labels.
			m_promo.shadow_offset = new UnityEngine.Vector2(2f,1f);
			m_promo.show_text_outline = false;
			m_promo.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/popup_buy_item_promo_badge"),m_rectangle = new UnityEngine.Rect(0f,0f,46f,46f),m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute},false);
			// The badge is placed 365 from the right panel's left edge and 248 from its top.
			m_right_offer.addRule(m_promo,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eLeft,v_rule = UGUI.UGUI_Component.EPositioning.eTop,h_param = 365f,v_param = 248f});
			// A 2 by 264 box whose only content is a vertical separator bitmap of exactly that
			// size. It is centred on the popup's bottom edge, between the two panels.
			m_separator = new UGUI.UGUI_HBox();
			addChild(m_separator);
			m_separator.m_name = "m_separator";
			m_separator.width = 2f;
			m_separator.height = 264f;
			m_separator.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_vertical"),m_rectangle = new UnityEngine.Rect(0f,0f,2f,264f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,horizontal_tiling = false,vertical_tiling = false},false);
			addRule(m_separator,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter,v_rule = UGUI.UGUI_Component.EPositioning.eBottom,h_param = 0f,v_param = 0f});
        }

        /// <summary>
        /// Adds the window background as a 3x3 bitmap with 10-unit fixed edges. Its percentage
        /// sizing stretches it over the whole popup.
        /// </summary>
        private void decorateMe()
        {

			addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),m_rectangle = new UnityEngine.Rect(0f,0f,0f,0f),m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,const_left = 10f,const_right = 10f,const_top = 10f,const_bottom = 10f,m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,horizontal_tiling = false,vertical_tiling = false},false);
        }
    }

    /// <summary>
    /// Horizontal box that wraps to its content, holding an item view and then a 43-wide column
    /// with a count label and a MAX label.
    /// </summary>
    public class UGUI_ItemWithAmount : UGUI_HBox
    {
        public GameUI.UGUI_ViewItem m_view_item;
        public UGUI.UGUI_RelativeLayout m_right_layout;
        public UGUI.UGUI_Label m_count_label;
        public UGUI.UGUI_Label m_max_label;

        public UGUI_ItemWithAmount()
        {
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        }

        public override void createChildren()
        {
            base.createChildren();

            decorateMe();

            m_view_item = new GameUI.UGUI_ViewItem();
            addChild(m_view_item);
            m_view_item.m_name = "m_view_item";
            m_view_item.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_view_item.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_right_layout = new UGUI.UGUI_RelativeLayout();
            addChild(m_right_layout);
            m_right_layout.m_name = "m_right_layout";
            m_right_layout.width = 43f;
            m_right_layout.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // The text "10" shows only until a subclass commits an amount.
            m_count_label = new UGUI.UGUI_Label();
            m_right_layout.addChild(m_count_label);
            m_count_label.m_name = "m_count_label";
            // The left padding of 15 keeps the text clear of the 10-wide multiplier bitmap drawn
            // at absolute x 0.
            m_count_label.padding_left = 15f;
            m_count_label.padding_right = 0f;
            m_count_label.padding_top = 1f;
            m_count_label.padding_bottom = 0f;
            m_count_label.text = "10";
            m_count_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
            m_count_label.rich_text = false;
            m_count_label.clip_text = false;
            m_count_label.max_lines = 0;
            m_count_label.font_name = "bebasneue";
            m_count_label.font_size = 26;
            m_count_label.font_style = UnityEngine.FontStyle.Normal;
            m_count_label.content_color = new UnityEngine.Color32(255, 255, 255, 255);
            m_count_label.show_text_shadow = true;
            m_count_label.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_count_label.shadow_offset = new UnityEngine.Vector2(0f,-2f);
            m_count_label.show_text_outline = false;
			m_count_label.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "",icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/buff_multiplier"),m_rectangle = new UnityEngine.Rect(0f,-1f,10f,12f),m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter},false);
            // The count sits 5 from the column's left edge and is vertically centred.
            m_right_layout.addRule(m_count_label,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eLeft,v_rule = UGUI.UGUI_Component.EPositioning.eCenter,h_param = 5f,v_param = 0f});
			// The MAX label is green and is placed 3 from the left, offset 27 vertically from the
			// centre; UGUI_ViewItemWithAmount toggles its visibility.
			m_max_label = new UGUI.UGUI_Label();
			m_right_layout.addChild(m_max_label);
			m_max_label.m_name = "m_max_label";
			m_max_label.text = "MAX";
			m_max_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
			m_max_label.rich_text = false;
			m_max_label.clip_text = false;
			m_max_label.max_lines = 0;
			m_max_label.font_name = "bebasneue";
			m_max_label.font_size = 26;
			m_max_label.font_style = UnityEngine.FontStyle.Normal;
			m_max_label.content_color = new UnityEngine.Color32(121, 176, 20, 255);
			m_max_label.show_text_shadow = true;
			m_max_label.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
			m_max_label.shadow_offset = new UnityEngine.Vector2(0f,-2f);
			m_max_label.show_text_outline = false;
			m_right_layout.addRule(m_max_label,new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eLeft,v_rule = UGUI.UGUI_Component.EPositioning.eCenter,h_param = 3f,v_param = 27f});
        }

        private void decorateMe()
        {
        }
    }

    /// <summary>
    /// Adds settable item data that is applied lazily through the invalidate and commit cycle of
    /// the UI components.
    /// </summary>
    public class UGUI_ViewItemWithAmount : UGUI_ItemWithAmount
    {
        /// <summary>
        /// Starts as true so the first commit pushes the defaults: no item, amount 0, shown as "0",
        /// the default size, and the MAX label hidden.
        /// </summary>
        private bool m_dirtyItem;
        private Items.Item m_item;
        private uint m_amount;
        private UGUI_ViewItem.ESize m_size;
        private bool m_max;

        public UGUI_ViewItemWithAmount()
        {
            m_dirtyItem = true;
        }

        public Items.Item item
        {
            get { return m_item; }
            set
            {
                // All four setters follow one pattern: store the value, mark dirty and request a
                // commit. Assigning an unchanged value still causes a full update.
                m_item = value;
                m_dirtyItem = true;
                invalidateProperties();
            }
        }

        public uint amount
        {
            get { return m_amount; }
            set
            {
                m_amount = value;
                m_dirtyItem = true;
                invalidateProperties();
            }
        }

        public UGUI_ViewItem.ESize size
        {
            get { return m_size; }
            set
            {
                m_size = value;
                m_dirtyItem = true;
                invalidateProperties();
            }
        }

        public bool max
        {
            get { return m_max; }
            set
            {
                m_max = value;
                m_dirtyItem = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// The base commit runs first. After that, if anything changed, all four values are copied
        /// to the children together and the flag is cleared. Several sets between commits therefore
        /// collapse into one update: setting amount to 5 and then max to true produces a single
        /// pass that shows "5" and makes MAX visible. The children must already exist, because
        /// m_view_item and both labels are only created in createChildren.
        /// </summary>
        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyItem)
            {
                m_view_item.item = m_item;
                m_view_item.size = m_size;
                m_count_label.text = m_amount.ToString();
                m_max_label.visible = m_max;

                m_dirtyItem = false;
            }
        }
    }
}
