/*
 * Builds a 156-by-132 buff slot from two overlapping groups. The first, m_ring, holds the ring
 * art, a buy button, an item view, an owned-count label, a row of quality symbols and a
 * limit-reached label. The second, m_noBuffContainer, holds a decoration and a grey text label.
 * The constructor only sets the size, so every m_ field stays null until createChildren has run.
 * Each child is placed by a relative-layout rule on its own parent, not by coordinates. Nothing in
 * this class hides or shows either group, and both are centred on the same point, so choosing
 * which state is visible happens outside it.
 */
using GameUI;
using Model;
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
  public class UGUI_FreeHuntBuffBase : UGUI_RelativeLayout
  {
    /// <summary>
    /// Parent of every ring-state child, so all their rules and offsets are measured against this
    /// 156-by-132 layout and not against the widget itself.
    /// </summary>
    public UGUI_RelativeLayout m_ring;
    /// <summary>
    /// Sibling of m_ring, added straight to the widget with the same zero-offset centred rule, so
    /// the no-buff content sits over the ring content and is not affected by m_ring's rules.
    /// </summary>
    public UGUI_RelativeLayout m_noBuffContainer;
    /// <summary>
    /// m_ringGreen, m_ringRed and m_ringThin share one centred rule and set no size of their own,
    /// so they sit on top of each other; which ring shows is not decided in this class.
    /// </summary>
    public UGUI_Icon m_ringGreen;
    public UGUI_Icon m_ringRed;
    public UGUI_Icon m_ringThin;
    public UGUI_ButtonGreenBuy m_buttonBuy;
    public UGUI_ViewItem m_icon;
    public UGUI_ViewLabelItemsCount m_ownCount;
    public UGUI_HBox m_buffEventQuality;
    /// <summary>
    /// Uses the same bottom rule and -12 offset as m_buttonBuy, so the label and the button occupy
    /// the same spot.
    /// </summary>
    public UGUI_Label m_maxLabel;
    public UGUI_Icon m_buffEventQualitySymbol;
    public UGUI_Icon m_buffEventQualitySymbol2;
    public UGUI_Icon m_buffEventQualitySymbol3;
    public UGUI_Icon m_noBuffBg;
    public UGUI_Label m_noBuffLabel;

    /// <summary>
    /// 156 by 132 is also m_ring's size, so the centred ring group fills the widget exactly; change
    /// both pairs together or the ring will be cropped or off-centre.
    /// </summary>
    public UGUI_FreeHuntBuffBase()
    {
      width = 156f;
      height = 132f;
    }

    public override void createChildren()
    {
      base.createChildren();
      decorateMe();
      m_ring = new UGUI_RelativeLayout();
      addChild(m_ring);
      m_ring.m_name = "m_ring";
      m_ring.width = 156f;
      m_ring.height = 132f;
      // Zero offsets on both axes centre m_ring, and because its size equals the widget's size it
      // covers the widget edge to edge.
      addRule(m_ring, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_ringGreen = new UGUI_Icon();
      m_ring.addChild(m_ringGreen);
      m_ringGreen.m_name = "m_ringGreen";
      // m_name repeats the texture path passed to getTexture; the same pattern holds for every
      // IconData built here, so change both strings together when swapping art.
      m_ringGreen.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_ring_green"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/common_new/buff_ring_green"
      };
      // No width or height is set for the ring icons, so under eOriginal their size comes from the
      // texture rather than from the 156-by-132 ring.
      m_ringGreen.mode = UGUI_Icon.EMode.eOriginal;
      m_ring.addRule(m_ringGreen, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_ringRed = new UGUI_Icon();
      m_ring.addChild(m_ringRed);
      m_ringRed.m_name = "m_ringRed";
      m_ringRed.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_ring_red"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/common_new/buff_ring_red"
      };
      m_ringRed.mode = UGUI_Icon.EMode.eOriginal;
      m_ring.addRule(m_ringRed, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_ringThin = new UGUI_Icon();
      m_ring.addChild(m_ringThin);
      m_ringThin.m_name = "m_ringThin";
      m_ringThin.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_ring_thin"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/common_new/buff_ring_thin"
      };
      m_ringThin.mode = UGUI_Icon.EMode.eOriginal;
      m_ring.addRule(m_ringThin, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      // Only the button's position is set here, anchored to the bottom of m_ring with a -12
      // offset; its size is whatever the button type gives it.
      m_buttonBuy = new UGUI_ButtonGreenBuy();
      m_ring.addChild(m_buttonBuy);
      m_buttonBuy.m_name = "m_buttonBuy";
      m_ring.addRule(m_buttonBuy, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eBottom,
        h_param = 0.0f,
        v_param = -12f
      });
      m_icon = new UGUI_ViewItem();
      m_ring.addChild(m_icon);
      m_icon.m_name = "m_icon";
      // The -20 vertical offset from centre differs by 8 units from the quality row's -12, so the
      // item view and the symbol row both occupy the middle of the ring.
      m_ring.addRule(m_icon, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = -20f
      });
      m_ownCount = new UGUI_ViewLabelItemsCount();
      m_ring.addChild(m_ownCount);
      m_ownCount.m_name = "m_ownCount";
      // Offset -36 from the same bottom anchor as the button's -12 puts the count 24 units further
      // along that axis, stacking it beside the button instead of on it.
      m_ring.addRule(m_ownCount, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eBottom,
        h_param = 0.0f,
        v_param = -36f
      });
      m_buffEventQuality = new UGUI_HBox();
      m_ring.addChild(m_buffEventQuality);
      m_buffEventQuality.m_name = "m_buffEventQuality";
      // Wrap sizing makes the row measure its symbols: three 38-unit icons plus two 4-unit gaps
      // give 122 units of content, which fits inside the 156-unit ring.
      m_buffEventQuality.width_mode = UGUI_Component.ESizeMode.eWrap;
      m_buffEventQuality.height_mode = UGUI_Component.ESizeMode.eWrap;
      m_buffEventQuality.gaps = 4f;
      m_buffEventQuality.auto_layout = UGUI_Component.EPositioning.eCenter;
      m_ring.addRule(m_buffEventQuality, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = -12f
      });
      m_buffEventQualitySymbol = new UGUI_Icon();
      m_buffEventQuality.addChild(m_buffEventQualitySymbol);
      m_buffEventQualitySymbol.m_name = "m_buffEventQualitySymbol";
      m_buffEventQualitySymbol.width = 38f;
      m_buffEventQualitySymbol.height = 38f;
      // All three symbols start identical, with the same gold texture, the same 38-by-38 size and
      // the same weight of 10, so any difference between them is set after creation.
      m_buffEventQualitySymbol.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/event_gold"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/freehunt/event_gold"
      };
      m_buffEventQualitySymbol.mode = UGUI_Icon.EMode.eOriginal;
      m_buffEventQuality.addWeight(m_buffEventQualitySymbol, 10);
      m_buffEventQualitySymbol2 = new UGUI_Icon();
      m_buffEventQuality.addChild(m_buffEventQualitySymbol2);
      m_buffEventQualitySymbol2.m_name = "m_buffEventQualitySymbol2";
      m_buffEventQualitySymbol2.width = 38f;
      m_buffEventQualitySymbol2.height = 38f;
      m_buffEventQualitySymbol2.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/event_gold"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/freehunt/event_gold"
      };
      m_buffEventQualitySymbol2.mode = UGUI_Icon.EMode.eOriginal;
      m_buffEventQuality.addWeight(m_buffEventQualitySymbol2, 10);
      m_buffEventQualitySymbol3 = new UGUI_Icon();
      m_buffEventQuality.addChild(m_buffEventQualitySymbol3);
      m_buffEventQualitySymbol3.m_name = "m_buffEventQualitySymbol3";
      m_buffEventQualitySymbol3.width = 38f;
      m_buffEventQualitySymbol3.height = 38f;
      m_buffEventQualitySymbol3.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/freehunt/event_gold"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/freehunt/event_gold"
      };
      m_buffEventQualitySymbol3.mode = UGUI_Icon.EMode.eOriginal;
      m_buffEventQuality.addWeight(m_buffEventQualitySymbol3, 10);
      m_maxLabel = new UGUI_Label();
      m_ring.addChild(m_maxLabel);
      m_maxLabel.m_name = "m_maxLabel";
      m_maxLabel.width = 78f;
      m_maxLabel.height = 28f;
      // zet_order 2 is set only on this child, which shares its position with m_buttonBuy; no
      // other child in this class sets a zet_order.
      m_maxLabel.zet_order = 2;
      m_maxLabel.text = Common.GetText("buy.limit.reached.btn");
      m_maxLabel.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
      m_maxLabel.rich_text = false;
      m_maxLabel.font_name = "bebasneue";
      m_maxLabel.font_size = 20;
      m_maxLabel.font_style = FontStyle.Normal;
      m_maxLabel.content_color = (Color) new Color32(121, 176, 20, byte.MaxValue);
      m_maxLabel.show_text_shadow = false;
      m_maxLabel.shadow_color = (Color) new Color32(0, 0, 0, byte.MaxValue);
      m_maxLabel.shadow_offset = new Vector2(0.0f, 0.0f);
      m_maxLabel.show_text_outline = false;
      // Background bitmap for the label. It is fetched whole through get rather than assembled
      // from getTexture plus RECT_STANDARD, and its 78-by-28 rectangle equals the label size, so
      // resizing the label means resizing this rectangle too.
      m_maxLabel.addDisplayElement(new UGUI_DisplayElementBitmap()
      {
        m_state = string.Empty,
        icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/max_black_bg"),
        m_rectangle = new Rect(0.0f, 0.0f, 78f, 28f),
        m_rule_h = UGUI_Component.EPositioning.eCenter,
        m_rule_v = UGUI_Component.EPositioning.eCenter
      });
      m_ring.addRule(m_maxLabel, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eBottom,
        h_param = 0.0f,
        v_param = -12f
      });
      // Added to the widget rather than to m_ring, so hiding or moving m_ring leaves the no-buff
      // content where it is.
      m_noBuffContainer = new UGUI_RelativeLayout();
      addChild(m_noBuffContainer);
      m_noBuffContainer.m_name = "m_noBuffContainer";
      addRule(m_noBuffContainer, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_noBuffBg = new UGUI_Icon();
      m_noBuffContainer.addChild(m_noBuffBg);
      m_noBuffBg.m_name = "m_noBuffBg";
      // Wrap on both axes together with eOriginal lets the decoration take its size from its
      // texture.
      m_noBuffBg.width_mode = UGUI_Component.ESizeMode.eWrap;
      m_noBuffBg.height_mode = UGUI_Component.ESizeMode.eWrap;
      m_noBuffBg.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/weapon_icon_decoration_small"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/common_new/weapon_icon_decoration_small"
      };
      m_noBuffBg.mode = UGUI_Icon.EMode.eOriginal;
      m_noBuffContainer.addRule(m_noBuffBg, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_noBuffLabel = new UGUI_Label();
      m_noBuffContainer.addChild(m_noBuffLabel);
      m_noBuffLabel.m_name = "m_noBuffLabel";
      m_noBuffLabel.width = 100f;
      // The 132 height equals the slot height, so the centred text spans the whole slot
      // vertically, while the 100 width keeps lines narrower than the 156-unit slot.
      m_noBuffLabel.height = 132f;
      m_noBuffLabel.text = Common.GetText("free.hunt.buff.random.animals");
      m_noBuffLabel.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
      m_noBuffLabel.rich_text = false;
      m_noBuffLabel.font_name = "bebasneue";
      m_noBuffLabel.font_size = 24;
      m_noBuffLabel.font_style = FontStyle.Normal;
      m_noBuffLabel.content_color = (Color) new Color32(138, 138, 138, byte.MaxValue);
      m_noBuffLabel.show_text_shadow = false;
      m_noBuffLabel.shadow_color = (Color) new Color32(0, 0, 0, byte.MaxValue);
      m_noBuffLabel.shadow_offset = new Vector2(0.0f, 0.0f);
      m_noBuffLabel.show_text_outline = false;
      m_noBuffContainer.addRule(m_noBuffLabel, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
    }

    private void decorateMe()
    {
    }
  }
}
