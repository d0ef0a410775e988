/*
 * Builds a fixed tooltip body in code: a centered vertical box holding a title label, a thin
 * separator image and a wrapped description label. The constructor sets only the box's own sizing,
 * padding and centering. createChildren runs the base setup and then creates, styles and adds the
 * three children in top-to-bottom order. The text set here shows until other code assigns the
 * public label fields.
 */
using UnityEngine;

namespace GameUI
{
    public class UGUI_TooltipNameDescription : UGUI.UGUI_VBox
    {
        public UGUI.UGUI_Label m_label_top;
        public UGUI.UGUI_Icon m_icon_separator;
        public UGUI.UGUI_Label m_label_bottom;

        /// <summary>
        /// The box wraps to its children in both directions, so its final size follows the labels.
        /// With zero gaps, the only spacing between title, separator and description is what each
        /// child brings.
        /// </summary>
        public UGUI_TooltipNameDescription()
        {
            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            
            padding_left = 10.000000f;
            padding_right = 10.000000f;
            padding_top = 6.000000f;
            padding_bottom = 6.000000f;
            
            gaps = 0.000000f;
            auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
        }

        public override void createChildren() 
        {
            // The base setup runs first, so the children below are added after anything the base
            // class creates.
            base.createChildren ();
            
            decorateMe();

            // Each child is added to the box before it is styled, so the box already owns it when
            // its properties change.
            m_label_top = new UGUI.UGUI_Label();
            addChild(m_label_top);
            m_label_top.m_name = "m_label_top";
            // The title wraps its width to the text but keeps a fixed 23-unit height, so a longer
            // title widens the tooltip instead of adding lines.
            m_label_top.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_top.height = 23.000000f;
            m_label_top.text = "KONGO";
            m_label_top.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_top.rich_text = false;
            m_label_top.clip_text = false;
            m_label_top.max_lines = 0;
            m_label_top.font_name = "bebasneue";
            m_label_top.font_size = 20;
            m_label_top.font_style = FontStyle.Normal;
            m_label_top.content_color = new Color32(224, 243, 12, 255);
            m_label_top.show_text_shadow = false;
            m_label_top.shadow_color = new Color32(0, 0, 0, 255);
            m_label_top.shadow_offset = new Vector2(0.000000f,0.000000f);
            m_label_top.show_text_outline = false;

            // addWeight follows each addChild, with values rising down the box: 10, then 30, then
            // 40.
            addWeight(m_label_top, 10);

            m_icon_separator = new UGUI.UGUI_Icon();
            addChild(m_icon_separator);
            m_icon_separator.m_name = "m_icon_separator";
            // The separator is a fixed 150 by 2 strip, and eStretch scales the texture to fill it.
            m_icon_separator.width = 150.000000f;
            m_icon_separator.height = 2.000000f;
            m_icon_separator.icon_data = new SimpleGraphics.IconData() {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"), 
                                                                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                                                                m_name = "GUI_Elements/common_new/separator"};
            m_icon_separator.mode = UGUI.UGUI_Icon.EMode.eStretch;

            addWeight(m_icon_separator, 30);

            m_label_bottom = new UGUI.UGUI_Label();
            addChild(m_label_bottom);
            m_label_bottom.m_name = "m_label_bottom";
            // The description has a fixed 300-unit width and a wrapping height, so long text flows
            // onto more lines and makes the tooltip taller. Unlike the title, it clips its text.
            m_label_bottom.width = 300.000000f;
            m_label_bottom.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            m_label_bottom.text = "Bilet uprawnia do polowania na obszarze Puszcza Białowieska. Możesz go zakupić lub zdobyć polując na rzadkie zwierzęta w trybie swobodnego polowania.";
            m_label_bottom.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            m_label_bottom.rich_text = false;
            m_label_bottom.clip_text = true;
            m_label_bottom.max_lines = 0;
            m_label_bottom.font_name = "arial";
            m_label_bottom.font_size = 13;
            m_label_bottom.font_style = FontStyle.Normal;
            m_label_bottom.content_color = new Color32(255, 255, 255, 255);
            m_label_bottom.show_text_shadow = false;
            m_label_bottom.shadow_color = new Color32(0, 0, 0, 255);
            m_label_bottom.shadow_offset = new Vector2(0.000000f,0.000000f);
            m_label_bottom.show_text_outline = false;

            addWeight(m_label_bottom, 40);
        }
        
        private void decorateMe()
        {
        }
    }
}
