/*
 * Builds a vertical stack with a centred title, read from the "buy.gold.promotion" text key, above
 * a horizontal row of six labels: three with numeric text at font size 36 and three with the
 * letters h, m and s at size 26. Both boxes wrap their content and have zero padding, so the
 * component's size follows the label texts rather than fixed numbers. The constructor only sets
 * the stack's own layout; createChildren must run afterwards to build the title and the row. Each
 * child is added to its parent before its properties and weight are set. All label texts here are
 * fixed strings, and this class has no method that changes them after creation.
 */
using SimpleGraphics;

namespace GameUI
{
    public class UGUI_BuyGoldPromotionClock : UGUI.UGUI_VBox
    {
        public UGUI.UGUI_Label m_label_title;

        public UGUI.UGUI_HBox m_hbox_clock;

        public UGUI.UGUI_Label m_label_clock_1;

        public UGUI.UGUI_Label m_label_clock_2;

        public UGUI.UGUI_Label m_label_clock_3;

        public UGUI.UGUI_Label m_label_clock_5;

        public UGUI.UGUI_Label m_label_clock_4;

        public UGUI.UGUI_Label m_label_clock_6;

        /// <summary>
        /// Sizing is wrap in both directions with no padding, so the stack is exactly as large as
        /// the title, the 5 px gap and the clock row together.
        /// </summary>
        public UGUI_BuyGoldPromotionClock() : base()
        {
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            padding_left = 0f;
            padding_right = 0f;
            padding_top = 0f;
            padding_bottom = 0f;
            gaps = 5f;
            auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            m_label_title         = new UGUI.UGUI_Label();
            addChild(m_label_title);
            m_label_title.m_name  = "m_label_title";
            // x and y are set on the title, though it is a child of a vertical box with
            // auto_layout set, unlike the clock row, which gets no coordinates.
            m_label_title.x       = 100f;
            m_label_title.y       = 100f;
            m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_title.text = Model.Common.GetText("buy.gold.promotion");
            m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_title.rich_text = false;
            // font_size is assigned after applyDefinition, so the 26 set below replaces any size
            // the definition carries; every clock label repeats this order.
            LHFonts.applyDefinition(m_label_title, 15);
            m_label_title.font_size = 26;
            // The title gets weight 10 and the clock row 20 in this stack.
            addWeight(m_label_title, 10);

            // The row has zero gaps, so the only space between its labels comes from the right
            // padding of the three letter labels.
            m_hbox_clock         = new UGUI.UGUI_HBox();
            addChild(m_hbox_clock);
            m_hbox_clock.m_name  = "m_hbox_clock";
            m_hbox_clock.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_hbox_clock.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_hbox_clock.padding_left = 0f;
            m_hbox_clock.padding_right = 0f;
            m_hbox_clock.padding_top = 0f;
            m_hbox_clock.padding_bottom = 0f;
            m_hbox_clock.gaps = 0f;
            // Bottom alignment lines the 26 px letter labels up with the lower edge of the 36 px
            // number labels; the letters' 4 px bottom padding lifts them slightly off that edge.
            m_hbox_clock.auto_layout = UGUI.UGUI_Component.EPositioning.eBottom;
            addWeight(m_hbox_clock, 20);

            // Number labels carry no padding, so each number sits directly against the label added
            // after it.
            m_label_clock_1         = new UGUI.UGUI_Label();
            m_hbox_clock.addChild(m_label_clock_1);
            m_label_clock_1.m_name  = "m_label_clock_1";
            m_label_clock_1.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_1.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_1.text = "1";
            m_label_clock_1.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_clock_1.rich_text = false;
            m_label_clock_1.clip_text = false;
            m_label_clock_1.max_lines = 0;
            LHFonts.applyDefinition(m_label_clock_1, 2);
            m_label_clock_1.font_size = 36;
            // Weights rise by 10 per label as numbered in the field names, from 10 for _1 to 60
            // for _6.
            m_hbox_clock.addWeight(m_label_clock_1, 10);

            m_label_clock_2         = new UGUI.UGUI_Label();
            m_hbox_clock.addChild(m_label_clock_2);
            m_label_clock_2.m_name  = "m_label_clock_2";
            m_label_clock_2.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_2.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_2.padding_left = 0f;
            // The 7 px right padding separates this unit letter from the next label, because the
            // row's gaps is 0.
            m_label_clock_2.padding_right = 7f;
            m_label_clock_2.padding_top = 0f;
            m_label_clock_2.padding_bottom = 4f;
            m_label_clock_2.text = "h";
            m_label_clock_2.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_clock_2.rich_text = false;
            m_label_clock_2.clip_text = false;
            m_label_clock_2.max_lines = 0;
            LHFonts.applyDefinition(m_label_clock_2, 4);
            m_label_clock_2.font_size = 26;
            m_hbox_clock.addWeight(m_label_clock_2, 20);

            m_label_clock_3         = new UGUI.UGUI_Label();
            m_hbox_clock.addChild(m_label_clock_3);
            m_label_clock_3.m_name  = "m_label_clock_3";
            m_label_clock_3.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_3.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_3.text = "23";
            m_label_clock_3.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_clock_3.rich_text = false;
            m_label_clock_3.clip_text = false;
            m_label_clock_3.max_lines = 0;
            LHFonts.applyDefinition(m_label_clock_3, 2);
            m_label_clock_3.font_size = 36;
            m_hbox_clock.addWeight(m_label_clock_3, 30);

            // _5 is created and added to the row before _4; it holds the number text and uses the
            // same 36 px style as _1 and _3.
            m_label_clock_5         = new UGUI.UGUI_Label();
            m_hbox_clock.addChild(m_label_clock_5);
            m_label_clock_5.m_name  = "m_label_clock_5";
            m_label_clock_5.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_5.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_5.text = "55";
            m_label_clock_5.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_clock_5.rich_text = false;
            m_label_clock_5.clip_text = false;
            m_label_clock_5.max_lines = 0;
            LHFonts.applyDefinition(m_label_clock_5, 2);
            m_label_clock_5.font_size = 36;
            m_hbox_clock.addWeight(m_label_clock_5, 50);

            // _4 is the second of the three letter labels and repeats the 7 px right and 4 px
            // bottom padding of _2.
            m_label_clock_4         = new UGUI.UGUI_Label();
            m_hbox_clock.addChild(m_label_clock_4);
            m_label_clock_4.m_name  = "m_label_clock_4";
            m_label_clock_4.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_4.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_4.padding_left = 0f;
            m_label_clock_4.padding_right = 7f;
            m_label_clock_4.padding_top = 0f;
            m_label_clock_4.padding_bottom = 4f;
            m_label_clock_4.text = "m";
            m_label_clock_4.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_clock_4.rich_text = false;
            m_label_clock_4.clip_text = false;
            m_label_clock_4.max_lines = 0;
            LHFonts.applyDefinition(m_label_clock_4, 4);
            m_label_clock_4.font_size = 26;
            m_hbox_clock.addWeight(m_label_clock_4, 40);

            // _6 is the last label added to the row; its 7 px right padding also adds space after
            // the row's final label, which the wrap sizing of the row includes.
            m_label_clock_6         = new UGUI.UGUI_Label();
            m_hbox_clock.addChild(m_label_clock_6);
            m_label_clock_6.m_name  = "m_label_clock_6";
            m_label_clock_6.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_6.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_clock_6.padding_left = 0f;
            m_label_clock_6.padding_right = 7f;
            m_label_clock_6.padding_top = 0f;
            m_label_clock_6.padding_bottom = 4f;
            m_label_clock_6.text = "s";
            m_label_clock_6.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_clock_6.rich_text = false;
            m_label_clock_6.clip_text = false;
            m_label_clock_6.max_lines = 0;
            LHFonts.applyDefinition(m_label_clock_6, 4);
            m_label_clock_6.font_size = 26;
            m_hbox_clock.addWeight(m_label_clock_6, 60);
        }

        private void decorateMe()
        {
        }
    }
}
