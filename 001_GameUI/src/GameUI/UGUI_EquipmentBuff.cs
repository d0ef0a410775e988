/*
 * Builds an 80 by 100 equipment slot over a background bitmap of the same size. createChildren
 * adds a buy button, the item view, an owned-count label and a max label, each positioned by a
 * rule on the slot itself. The buy button and the max label share the same bottom-centre rule with
 * zero offsets and are told apart only by zet_order; nothing here decides which one is shown.
 */
namespace GameUI {
    // UGUI_EquipmentBuff.
    //
    // Element used to buy Equipment
    public class UGUI_EquipmentBuff : UGUI.UGUI_RelativeLayout {
        // Visible Components
        public UGUI_ButtonGreenBuy m_buttonBuy;
        public UGUI_ViewItem m_icon;
        public UGUI_ViewLabelItemsCount m_ownCount;
        public UGUI.UGUI_Label m_maxLabel;

        // Constructors
        public UGUI_EquipmentBuff()
            : base() {
            this.width = 80;
            this.height = 100;
        }

        // Configure
        public override void createChildren() {
            base.createChildren();
            decorateMe();

            m_buttonBuy = new UGUI_ButtonGreenBuy();
            this.addChild(m_buttonBuy);
            m_buttonBuy.m_name = "m_buttonBuy";
            // zet_order 3 here, against 2 on m_maxLabel, is the only layout setting that separates
            // the two bottom-centred parts.
            m_buttonBuy.zet_order = 3;
            this.addRule(m_buttonBuy, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0, v_param = 0 });

            m_icon = new UGUI_ViewItem();
            this.addChild(m_icon);
            m_icon.m_name = "m_icon";
            // The icon sits at -18 from the centre, while the owned count sits at -22 from the
            // bottom. On this 100-high slot the two are placed from different anchors rather than
            // a shared one.
            this.addRule(m_icon, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = -18 });

            m_ownCount = new UGUI_ViewLabelItemsCount();
            this.addChild(m_ownCount);
            m_ownCount.m_name = "m_ownCount";
            this.addRule(m_ownCount, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0, v_param = -22 });

            m_maxLabel = new UGUI.UGUI_Label();
            this.addChild(m_maxLabel);
            m_maxLabel.m_name = "m_maxLabel";
            // The 78 by 28 size matches the rectangle of the max background bitmap added below, so
            // the bitmap spans the label exactly.
            m_maxLabel.width = 78;
            m_maxLabel.height = 28;
            m_maxLabel.zet_order = 2;
            // Unlike the ammo slot, which shows a max icon, this slot shows text looked up by the
            // key buy.limit.reached.btn, fixed once createChildren has run.
            m_maxLabel.text = Model.Common.GetText("buy.limit.reached.btn");
            m_maxLabel.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_maxLabel.rich_text = false;
            m_maxLabel.font_name = "bebasneue";
            m_maxLabel.font_size = 20;
            m_maxLabel.font_style = UnityEngine.FontStyle.Normal;
            m_maxLabel.content_color = new UnityEngine.Color32(121, 176, 20, 255);
            m_maxLabel.show_text_shadow = false;
            m_maxLabel.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
            m_maxLabel.shadow_offset = new UnityEngine.Vector2(0, 0);
            m_maxLabel.show_text_outline = false;
            m_maxLabel.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/max_black_bg"), m_rectangle = new UnityEngine.Rect(0, 0, 78, 28), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter }, false);
            this.addRule(m_maxLabel, new UGUI.UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0, v_param = 0 });
        }

        /// <summary>
        /// The background's 80 by 100 rectangle matches the size set in the constructor, and it
        /// uses absolute rules on both axes. Changing the slot's size means changing this rectangle
        /// too.
        /// </summary>
        private void decorateMe() {
            // decoration
            this.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_slot_bg"), m_rectangle = new UnityEngine.Rect(0, 0, 80, 100), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute }, false);
        }
    }
}
