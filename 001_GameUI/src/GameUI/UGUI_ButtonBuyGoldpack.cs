/*
 * Builds a fixed 150 by 76 sound button whose own text is a price string and whose child label
 * shows the text looked up under "buy.gold.button". The constructor sets the button's size,
 * padding and text style. createChildren runs the base version first, then decorateMe registers
 * one full-size bitmap per button state, and only after that creates and anchors the title label.
 * UGUI_GoldPackNew creates this button and anchors it to its own bottom centre.
 */
using SimpleGraphics;

namespace GameUI
{
    public class UGUI_ButtonBuyGoldpack : UGUI.UGUI_SoundButton
    {
        public UGUI.UGUI_Label m_label_title;

        public UGUI_ButtonBuyGoldpack() : base()
        {
            x = 100f;
            y = 100f;
            width = 150f;
            height = 76f;
            padding_left = 0f;
            padding_right = 0f;
            padding_top = 18f;
            padding_bottom = 0f;
            // The button's own text is a fixed string assigned once here; it is centred
            // horizontally and the 18 px top padding moves it down inside the 76 px height.
            text = "24.99 PLN";
            text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            rich_text = false;
            clip_text = false;
            max_lines = 0;
            // font_size is assigned after applyDefinition, so any size the definition sets is
            // replaced by 24; keep this order when changing fonts.
            LHFonts.applyDefinition(this, 29);
            font_size = 24;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            m_label_title         = new UGUI.UGUI_Label();
            addChild(m_label_title);
            m_label_title.m_name  = "m_label_title";
            m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // The title text is read from the text table once, at creation, so a later change to
            // that entry does not reach an already built button.
            m_label_title.text = Model.Common.GetText("buy.gold.button");
            m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_title.rich_text = false;
            LHFonts.applyDefinition(m_label_title, 2);
            m_label_title.font_size = 20;
            // Anchored to the bottom edge with a -44 vertical offset and centred horizontally; the
            // offset is measured against the 76 px height set in the constructor.
            addRule(m_label_title, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = -44f});
        }

        /// <summary>
        /// Registers the state images before any child exists, since createChildren calls this
        /// right after the base setup.
        /// </summary>
        private void decorateMe()
        {
            // Each of the three bitmaps is keyed by a state string ("up", "down", "over") and
            // drawn at 0,0 with size 150 by 76, the same as the button's width and height, so
            // every state image covers the whole button.
            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/payment/buy_button"),
                m_rectangle = new UnityEngine.Rect(0f, 0f, 150f, 76f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            });
            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = "down",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/payment/buy_button_down"),
                m_rectangle = new UnityEngine.Rect(0f, 0f, 150f, 76f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            });
            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/payment/buy_button_hover"),
                m_rectangle = new UnityEngine.Rect(0f, 0f, 150f, 76f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            });
        }
    }
}
