/*
 * Builds a 300 by 182 panel offering a weapon for purchase: a wrapped description label across the
 * top, a gold and a silver buy button near the bottom, and a price label beside each button. The
 * constructor only sets the panel's own position and size, and every child is made later in
 * createChildren. That method lets the base layout set up first, then calls decorateMe, then
 * creates each child in turn. Each child is added with addChild before its addRule call, and the
 * rule places it against the panel's edges or centre.
 */
using UGUI;

namespace GameUI
{
    public class UGUI_WeaponBuyWidget : UGUI_RelativeLayout
    {
        /// <summary>
        /// Public so other code can reach each child, but all five stay null until createChildren
        /// has built them.
        /// </summary>
        public UGUI_Label m_buy_weapon_label;
        public UGUI_ButtonBuyItemByGold m_buy_by_gold;
        public UGUI_ButtonBuyItemBySilver m_buy_by_silver;
        public UGUI_Label m_buy_by_gold_price_label;
        public UGUI_Label m_buy_by_silver_price_label;

        public UGUI_WeaponBuyWidget()
        {
            x = 100;
            y = 100;
            width = 300;
            height = 182;
        }

        public override void createChildren()
        {
            // Runs before anything else here so the base layout's own setup is done before
            // decoration and children are added to it.
            base.createChildren();

            decorateMe();
            
            m_buy_weapon_label = new UGUI_Label();
            addChild(m_buy_weapon_label);
            m_buy_weapon_label.m_name = "m_buy_weapon_label";
            m_buy_weapon_label.x = 0;
            m_buy_weapon_label.y = 0;
            // With a width of 280 in a 300 wide panel and a centre rule, the label keeps (300 -
            // 280) / 2 = 10 units on each side.
            m_buy_weapon_label.width = 280;
            m_buy_weapon_label.height = 90;
            m_buy_weapon_label.text = Model.Common.GetText("Od tradycyjnego sztucera Karabin N1A różni się błyskawicznym przeładowaniem oraz wiekszą pojemnością magazynka.");
            m_buy_weapon_label.text_horizontal_alignment = EPositioning.eLeft;
            m_buy_weapon_label.rich_text = true;
            m_buy_weapon_label.font_name = "Arial";
            m_buy_weapon_label.font_size = 14;
            m_buy_weapon_label.font_style = UnityEngine.FontStyle.Normal;
            m_buy_weapon_label.content_color = new UnityEngine.Color32(255, 255, 255, 255);
            m_buy_weapon_label.show_text_shadow = false;
            m_buy_weapon_label.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_buy_weapon_label.shadow_offset = new UnityEngine.Vector2(0, 0);
            m_buy_weapon_label.show_text_outline = false;
            addRule(m_buy_weapon_label, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 0 });
            
            m_buy_by_gold = new UGUI_ButtonBuyItemByGold();
            addChild(m_buy_by_gold);
            m_buy_by_gold.m_name = "m_buy_by_gold";
            
            // The gold button is offset -50 from the bottom edge and the silver button 0, so the
            // two buttons sit 50 units apart vertically.
            addRule(m_buy_by_gold, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -50 });
            
            m_buy_by_silver = new UGUI_ButtonBuyItemBySilver();
            addChild(m_buy_by_silver);
            m_buy_by_silver.m_name = "m_buy_by_silver";
            
            addRule(m_buy_by_silver, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0 });
            
            
            m_buy_by_gold_price_label = new UGUI_Label();
            addChild(m_buy_by_gold_price_label);
            m_buy_by_gold_price_label.m_name = "m_buy_by_gold_price_label";
            // Wrap sizing makes the label only as large as its text, so a longer price widens it
            // rather than being cut off.
            m_buy_by_gold_price_label.width_mode = ESizeMode.eWrap;
            m_buy_by_gold_price_label.height_mode = ESizeMode.eWrap;
            m_buy_by_gold_price_label.text = "250";
            m_buy_by_gold_price_label.text_horizontal_alignment = EPositioning.eCenter;
            m_buy_by_gold_price_label.rich_text = false;
            m_buy_by_gold_price_label.clip_text = false;
            m_buy_by_gold_price_label.max_lines = 0;
            m_buy_by_gold_price_label.font_name = "bebasneue";
            m_buy_by_gold_price_label.font_size = 22;
            m_buy_by_gold_price_label.font_style = UnityEngine.FontStyle.Normal;
            m_buy_by_gold_price_label.content_color = new UnityEngine.Color32(33, 15, 1, 255);
            m_buy_by_gold_price_label.show_text_shadow = false;
            m_buy_by_gold_price_label.shadow_color = new UnityEngine.Color32(225, 198, 23, 255);
            m_buy_by_gold_price_label.shadow_offset = new UnityEngine.Vector2(0, 1);
            m_buy_by_gold_price_label.show_text_outline = false;
            // Offset 65 from the centre and -52 from the bottom, two units past the gold button's
            // -50, so this price lines up beside that button; the silver price uses -2 against its
            // button's 0 in the same way.
            addRule(m_buy_by_gold_price_label, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 65, v_param = -52 });
            
            
            m_buy_by_silver_price_label = new UGUI_Label();
            addChild(m_buy_by_silver_price_label);
            m_buy_by_silver_price_label.m_name = "m_buy_by_silver_price_label";
            m_buy_by_silver_price_label.width_mode = ESizeMode.eWrap;
            m_buy_by_silver_price_label.height_mode = ESizeMode.eWrap;
            m_buy_by_silver_price_label.text = "250";
            m_buy_by_silver_price_label.text_horizontal_alignment = EPositioning.eCenter;
            m_buy_by_silver_price_label.rich_text = false;
            m_buy_by_silver_price_label.clip_text = false;
            m_buy_by_silver_price_label.max_lines = 0;
            m_buy_by_silver_price_label.font_name = "bebasneue";
            m_buy_by_silver_price_label.font_size = 22;
            m_buy_by_silver_price_label.font_style = UnityEngine.FontStyle.Normal;
            m_buy_by_silver_price_label.content_color = new UnityEngine.Color32(33, 15, 1, 255);
            m_buy_by_silver_price_label.show_text_shadow = false;
            m_buy_by_silver_price_label.shadow_color = new UnityEngine.Color32(225, 198, 23, 255);
            m_buy_by_silver_price_label.shadow_offset = new UnityEngine.Vector2(0, 1);
            m_buy_by_silver_price_label.show_text_outline = false;
            addRule(m_buy_by_silver_price_label, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 65, v_param = -2 });
        }


        private void decorateMe()
        {
        }

    }
}
