/*
 * Builds a self-sizing tooltip as a vertical stack of a title label, a thin separator line and a
 * body label, each added with a layout weight. The constructor sets wrap sizing, padding and
 * centred alignment on the box, and createChildren fills it. The labels are public, so their text
 * can be replaced once createChildren has run. The body starts empty, so until text is assigned
 * the tooltip shows only the title and the line.
 */
using GameUI;
using UGUI;
using UnityEngine;

namespace GameUI
{
  public class UGUI_TooltipItem : UGUI_VBox
  {
    public UGUI_Label m_label_top;
    public UGUI_Icon m_icon_separator;
    public UGUI_Label m_label_bottom;

    public UGUI_TooltipItem()
    {
      // Wrap on both axes sizes the box from its children plus padding: the 300-unit body label
      // and the two 10-unit side paddings give 320 units of width, unless the title is wider.
      width_mode = UGUI_Component.ESizeMode.eWrap;
      height_mode = UGUI_Component.ESizeMode.eWrap;
      padding_left = 10f;
      padding_right = 10f;
      padding_top = 6f;
      padding_bottom = 6f;
      gaps = 0.0f;
      auto_layout = UGUI_Component.EPositioning.eCenter;
    }

    public override void createChildren()
    {
      base.createChildren();
      decorateMe();
      m_label_top = new UGUI_Label();
      addChild(m_label_top);
      m_label_top.m_name = "m_label_top";
      m_label_top.width_mode = UGUI_Component.ESizeMode.eWrap;
      m_label_top.height = 23f;
      m_label_top.text = "KONGO";
      m_label_top.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
      m_label_top.rich_text = false;
      m_label_top.clip_text = false;
      m_label_top.max_lines = 0;
      m_label_top.font_name = "bebasneue";
      m_label_top.font_size = 20;
      m_label_top.font_style = FontStyle.Normal;
      m_label_top.content_color = (Color) new Color32(224, 243, 12, byte.MaxValue);
      m_label_top.show_text_shadow = false;
      m_label_top.shadow_color = (Color) new Color32(0, 0, 0, byte.MaxValue);
      m_label_top.shadow_offset = new Vector2(0.0f, 0.0f);
      m_label_top.show_text_outline = false;
      // Weights rise 10, 30, 40 in the same order the children are added.
      base.addWeight(m_label_top, 10);
      m_icon_separator = new UGUI_Icon();
      addChild(m_icon_separator);
      m_icon_separator.m_name = "m_icon_separator";
      m_icon_separator.width = 150f;
      m_icon_separator.height = 2f;
      m_icon_separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
      // eStretch with a fixed 150-by-2 size scales the separator art to that thin line whatever
      // size the texture has.
      m_icon_separator.mode = UGUI_Icon.EMode.eStretch;
      base.addWeight(m_icon_separator, 30);
      m_label_bottom = new UGUI_Label();
      addChild(m_label_bottom);
      m_label_bottom.m_name = "m_label_bottom";
      m_label_bottom.width = 300f;
      m_label_bottom.height_mode = UGUI_Component.ESizeMode.eWrap;
      m_label_bottom.text = string.Empty;
      m_label_bottom.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
      m_label_bottom.rich_text = false;
      // The body's width is fixed at 300 but its height wraps, so longer text changes the
      // tooltip's height rather than its width.
      m_label_bottom.clip_text = true;
      m_label_bottom.max_lines = 0;
      m_label_bottom.font_name = "arial";
      m_label_bottom.font_size = 13;
      m_label_bottom.font_style = FontStyle.Normal;
      m_label_bottom.content_color = (Color) new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
      m_label_bottom.show_text_shadow = false;
      m_label_bottom.shadow_color = (Color) new Color32(0, 0, 0, byte.MaxValue);
      m_label_bottom.shadow_offset = new Vector2(0.0f, 0.0f);
      m_label_bottom.show_text_outline = false;
      base.addWeight(m_label_bottom, 40);
    }

    private void decorateMe()
    {
    }
  }
}
