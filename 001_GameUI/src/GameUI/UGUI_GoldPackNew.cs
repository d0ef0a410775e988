/*
 * Lays out a 170 by 360 gold pack card on a relative layout. decorateMe paints a stretched frame,
 * a tiled background band, a one-pixel separator and a small decoration; createChildren then
 * places offer labels, an item icon, a row of two gold amounts, a promotion label and a
 * UGUI_ButtonBuyGoldpack through anchor rules. The vertical positions of the painted elements and
 * the anchored children interlock: the offer labels are 45 px tall at the top and the band starts
 * at y 45, the separator sits at 185, its decoration runs from 186 to 195, and the gold row is
 * anchored at 195. Captions come from text keys read once at creation, while the gold amounts and
 * the button price are fixed strings. Both offer labels share one anchor rule, so they overlap,
 * and only zet_order 1 sets the best-offer label apart.
 */
using SimpleGraphics;

namespace GameUI
{
    public class UGUI_GoldPackNew : UGUI.UGUI_RelativeLayout
    {
        public UGUI.UGUI_Label m_label_promotion;

        public UGUI_ButtonBuyGoldpack m_button_buy;

        public UGUI.UGUI_Icon m_icon_item;

        public UGUI.UGUI_Label m_label_popular_offer;

        public UGUI.UGUI_Label m_label_best_offer;

        public UGUI.UGUI_HBox m_hbox_gold;

        public UGUI.UGUI_Label m_label_old_gold;

        public UGUI.UGUI_Label m_label_new_gold;

        /// <summary>
        /// Width 170 with zero padding; the 168 px wide elements placed inside leave 1 px on each
        /// side, matching the h_param of 1 used for the offer labels.
        /// </summary>
        public UGUI_GoldPackNew() : base()
        {
            x = 100f;
            y = 100f;
            width = 170f;
            height = 360f;
            padding_left = 0f;
            padding_right = 0f;
            padding_top = 0f;
            padding_bottom = 0f;
        }

        public override void createChildren()
        {
            base.createChildren();

            // decorateMe runs before any child is added, so the card's painted elements are
            // registered first.
            decorateMe();

            m_label_promotion         = new UGUI.UGUI_Label();
            addChild(m_label_promotion);
            m_label_promotion.m_name  = "m_label_promotion";
            m_label_promotion.width   = 168f;
            m_label_promotion.height  = 29f;
            m_label_promotion.padding_left = 0f;
            m_label_promotion.padding_right = 0f;
            m_label_promotion.padding_top = 1f;
            m_label_promotion.padding_bottom = 0f;
            // The caption is looked up once here; the label does not follow later changes to that
            // text entry.
            m_label_promotion.text = Model.Common.GetText("goldpack.promotion.percent");
            m_label_promotion.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_promotion.rich_text = false;
            LHFonts.applyDefinition(m_label_promotion, 2);
            m_label_promotion.font_size = 22;
            // The badge bitmap is 168 by 28, one pixel shorter than the 29 px label, and the
            // label's 1 px top padding shifts its text by the same amount. m_state is empty here,
            // unlike the button's "up", "down" and "over" keys.
            m_label_promotion.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/payment/promo_badge_bg"),
                m_rectangle = new UnityEngine.Rect(0f, 0f, 168f, 28f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            });
            // Anchored 235 px from the top, below the gold row that starts at 195.
            addRule(m_label_promotion, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 235f});

            m_button_buy         = new UGUI_ButtonBuyGoldpack();
            addChild(m_button_buy);
            m_button_buy.m_name  = "m_button_buy";
            // The button keeps the 150 by 76 size from its own constructor; this rule only centres
            // it and places it against the bottom edge with a -10 offset.
            addRule(m_button_buy, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = -10f});

            m_icon_item         = new UGUI.UGUI_Icon();
            addChild(m_icon_item);
            m_icon_item.m_name  = "m_icon_item";
            m_icon_item.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_icon_item.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // The icon data is built directly from getTexture with the standard UV rectangle and
            // its name set to the same path, whereas the painted elements use get with a path.
            m_icon_item.icon_data = new IconData{
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/payment/package_06"),
                m_uv = IconData.RECT_STANDARD,
                m_name = "GUI_Elements/payment/package_06"
            };
            // eOriginal mode together with wrap sizing on both axes lets the icon's size follow
            // the texture.
            m_icon_item.mode = UGUI.UGUI_Icon.EMode.eOriginal;
            // Anchored 60 px from the top, which leaves 15 px below the 45 px offer labels (60 -
            // 45 = 15).
            addRule(m_icon_item, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 60f});

            m_label_popular_offer         = new UGUI.UGUI_Label();
            addChild(m_label_popular_offer);
            m_label_popular_offer.m_name  = "m_label_popular_offer";
            // percent_width 100 makes the label follow the card's width; its 168 by 44 background
            // is drawn at 0,0 inside the 45 px height.
            m_label_popular_offer.percent_width = 100f;
            m_label_popular_offer.height  = 45f;
            m_label_popular_offer.text = Model.Common.GetText("goldpack.popular.offer");
            m_label_popular_offer.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_popular_offer.rich_text = false;
            LHFonts.applyDefinition(m_label_popular_offer, 2);
            m_label_popular_offer.font_size = 18;
            m_label_popular_offer.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/payment/special_package_bg_01"),
                m_rectangle = new UnityEngine.Rect(0f, 0f, 168f, 44f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            });
            // Same rule as m_label_best_offer, so both labels occupy the same top-left spot offset
            // by 1 px on each axis.
            addRule(m_label_popular_offer, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI.UGUI_Component.EPositioning.eLeft, v_rule = UGUI.UGUI_Component.EPositioning.eTop, h_param = 1f, v_param = 1f});

            m_label_best_offer         = new UGUI.UGUI_Label();
            addChild(m_label_best_offer);
            m_label_best_offer.m_name  = "m_label_best_offer";
            m_label_best_offer.percent_width = 100f;
            m_label_best_offer.height  = 45f;
            // zet_order 1 is the only setting that separates this label from
            // m_label_popular_offer, which has the same size, position and rule.
            m_label_best_offer.zet_order = 1;
            m_label_best_offer.text = Model.Common.GetText("goldpack.best.offer");
            m_label_best_offer.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_best_offer.rich_text = false;
            LHFonts.applyDefinition(m_label_best_offer, 2);
            m_label_best_offer.font_size = 18;
            m_label_best_offer.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/payment/special_package_bg_02"),
                m_rectangle = new UnityEngine.Rect(0f, 0f, 168f, 44f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            });
            // Identical rule to the popular-offer label, so any change to one position must be
            // made to both to keep them aligned.
            addRule(m_label_best_offer, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI.UGUI_Component.EPositioning.eLeft, v_rule = UGUI.UGUI_Component.EPositioning.eTop, h_param = 1f, v_param = 1f});

            // The gold row wraps its two labels with a 5 px gap and is centred on the card, so its
            // width follows the lengths of the two amounts.
            m_hbox_gold         = new UGUI.UGUI_HBox();
            addChild(m_hbox_gold);
            m_hbox_gold.m_name  = "m_hbox_gold";
            m_hbox_gold.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_hbox_gold.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_hbox_gold.padding_left = 0f;
            m_hbox_gold.padding_right = 0f;
            m_hbox_gold.padding_top = 0f;
            m_hbox_gold.padding_bottom = 0f;
            m_hbox_gold.gaps = 5f;
            m_hbox_gold.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
            // 195 px from the top is exactly where the separator decoration ends (186 + 9 = 195).
            addRule(m_hbox_gold, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 195f});

            m_label_old_gold         = new UGUI.UGUI_Label();
            m_hbox_gold.addChild(m_label_old_gold);
            m_label_old_gold.m_name  = "m_label_old_gold";
            m_label_old_gold.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_old_gold.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_old_gold.padding_left = 2f;
            m_label_old_gold.padding_right = 3f;
            m_label_old_gold.padding_top = 0f;
            m_label_old_gold.padding_bottom = 0f;
            // The old amount uses font definition 14, while the new amount and the promotion clock
            // title use definition 15.
            m_label_old_gold.text = "1400";
            m_label_old_gold.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_old_gold.rich_text = false;
            m_label_old_gold.clip_text = false;
            m_label_old_gold.max_lines = 0;
            LHFonts.applyDefinition(m_label_old_gold, 14);
            m_label_old_gold.font_size = 30;
            // The texture from starterpack/prize_strike is laid over this label, centred
            // vertically with height in wrap mode and width in percentage mode, and it is not
            // tiled.
            m_label_old_gold.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/prize_strike"),
                m_rectangle = new UnityEngine.Rect(0f, -4f, 2f, 4f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false
            });
            // The old amount gets weight 0 and the new amount weight 2 in the gold row.
            m_hbox_gold.addWeight(m_label_old_gold, 0);

            m_label_new_gold         = new UGUI.UGUI_Label();
            m_hbox_gold.addChild(m_label_new_gold);
            m_label_new_gold.m_name  = "m_label_new_gold";
            m_label_new_gold.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_new_gold.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_new_gold.padding_left = 2f;
            m_label_new_gold.padding_right = 3f;
            m_label_new_gold.padding_top = 0f;
            m_label_new_gold.padding_bottom = 0f;
            m_label_new_gold.text = "1900";
            m_label_new_gold.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_new_gold.rich_text = false;
            m_label_new_gold.clip_text = false;
            m_label_new_gold.max_lines = 0;
            LHFonts.applyDefinition(m_label_new_gold, 15);
            m_label_new_gold.font_size = 30;
            // The new amount's padding and font size match the old amount; only its font
            // definition differs.
            m_hbox_gold.addWeight(m_label_new_gold, 2);
        }

        /// <summary>
        /// Paints the card's four painted elements in order: frame, background band, separator
        /// line, separator decoration.
        /// </summary>
        private void decorateMe()
        {
            // A 16 by 16 source with 4 px fixed edges on every side, in percentage mode on both
            // axes, so the frame's corners keep their size while the middle stretches to the card.
            addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame"),
                m_rectangle = new UnityEngine.Rect(0f, 0f, 16f, 16f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
                const_left = 4f,
                const_right = 4f,
                const_top = 4f,
                const_bottom = 4f,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            });
            // The band is tiled in both directions across 168 by 140 px, starting at y 45 just
            // below the offer labels and ending at 45 + 140 = 185.
            addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new UnityEngine.Rect(0f, 45f, 168f, 140f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
                horizontal_tiling = true,
                vertical_tiling = true
            });
            // A 168 by 1 px line at y 185, exactly where the tiled band ends.
            addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/1x1_separator"),
                m_rectangle = new UnityEngine.Rect(0f, 185f, 168f, 1f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
                horizontal_tiling = false,
                vertical_tiling = false
            });
            // The 17 by 9 decoration is centred horizontally and starts at y 186, right under the
            // 1 px line.
            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration_down"),
                m_rectangle = new UnityEngine.Rect(0f, 186f, 17f, 9f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            });
        }
    }
}
