/*
 * Builds a weapon tooltip with the same stack as the item tooltip: a title label, a 150-by-2
 * separator and a 300-wide body label, weighted 10, 30 and 40. It differs in three ways: a white
 * title, a left-aligned body, and body text assigned as a literal in code instead of left empty.
 * All three children are public fields created only in createChildren, so they are null until it
 * runs.
 */
using GameUI;
using UGUI;
using UnityEngine;

namespace GameUI
{
  public class UGUI_TooltipWeapon : UGUI_VBox
  {
    public UGUI_Label m_label_top;
    public UGUI_Icon m_icon_separator;
    public UGUI_Label m_label_bottom;

    public UGUI_TooltipWeapon()
    {
      // Same wrap sizing, padding and gaps as the item tooltip, so both kinds of tooltip come out
      // the same size for the same content.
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
      // Color.white here, where the item tooltip's title uses a yellow-green Color32; this is the
      // only setting in which the two title labels differ.
      m_label_top.content_color = Color.white;
      m_label_top.show_text_shadow = false;
      m_label_top.shadow_color = (Color) new Color32(0, 0, 0, byte.MaxValue);
      m_label_top.shadow_offset = new Vector2(0.0f, 0.0f);
      m_label_top.show_text_outline = false;
      base.addWeight(m_label_top, 10);
      m_icon_separator = new UGUI_Icon();
      addChild(m_icon_separator);
      m_icon_separator.m_name = "m_icon_separator";
      m_icon_separator.width = 150f;
      m_icon_separator.height = 2f;
      m_icon_separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
      m_icon_separator.mode = UGUI_Icon.EMode.eStretch;
      base.addWeight(m_icon_separator, 30);
      m_label_bottom = new UGUI_Label();
      addChild(m_label_bottom);
      m_label_bottom.m_name = "m_label_bottom";
      m_label_bottom.width = 300f;
      m_label_bottom.height_mode = UGUI_Component.ESizeMode.eWrap;
      // The body text is a fixed literal rather than a lookup, so every instance starts with the
      // same description until the text is replaced.
      m_label_bottom.text = "Bilet uprawnia do polowania na obszarze Puszcza Białowieska. Możesz go zakupić lub zdobyć polując na rzadkie zwierzęta w trybie swobodnego polowania.";
      // Left alignment here, against centred in the item tooltip, so every wrapped line of the
      // body starts at the same edge within the 300 width.
      m_label_bottom.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
      m_label_bottom.rich_text = false;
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
