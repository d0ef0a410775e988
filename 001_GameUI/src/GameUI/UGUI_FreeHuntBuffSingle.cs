/*
 * Lays out one buff slot in a 309-by-132 frame with a ring strip and an arrow on each side.
 * createChildren builds every child once and places it by relative rules. The slot is centred, the
 * strips are inset 20 units from each edge and the arrows sit flush to the edges. The right strip
 * reuses the left strip's texture mirrored, so both sides come from one asset.
 */
using SimpleGraphics;
using UGUI;

namespace GameUI
{
  public class UGUI_FreeHuntBuffSingle : UGUI_RelativeLayout
  {
    public UGUI_FreeHuntBuffBase m_buff1;
    public UGUI_Icon m_leftRing;
    public UGUI_GreenArrowLeftSmall m_leftArrow;
    public UGUI_Icon m_rightRing;
    public UGUI_GreenArrowRightSmall m_rightArrow;

    public UGUI_FreeHuntBuffSingle()
    {
      // With the 156-unit slot centred in 309 units, 76.5 units remain on each side for a strip
      // and an arrow.
      width = 309f;
      height = 132f;
    }

    public override void createChildren()
    {
      base.createChildren();
      decorateMe();
      m_buff1 = new UGUI_FreeHuntBuffBase();
      addChild(m_buff1);
      m_buff1.m_name = "m_buff1";
      addRule(m_buff1, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_leftRing = new UGUI_Icon();
      addChild(m_leftRing);
      m_leftRing.m_name = "m_leftRing";
      // 24 by 132 makes each strip exactly as tall as the frame and the slot.
      m_leftRing.width = 24f;
      m_leftRing.height = 132f;
      m_leftRing.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_arrows_ring"),
        m_uv = IconData.RECT_STANDARD,
        m_name = "GUI_Elements/common_new/buff_arrows_ring"
      };
      m_leftRing.mode = UGUI_Icon.EMode.eOriginal;
      addRule(m_leftRing, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eLeft,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 20f,
        v_param = 0.0f
      });
      m_leftArrow = new UGUI_GreenArrowLeftSmall();
      addChild(m_leftArrow);
      m_leftArrow.m_name = "m_leftArrow";
      // The arrow has zero offset while its strip is inset by 20, so the arrow sits nearer the
      // frame edge than the strip does.
      addRule(m_leftArrow, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eLeft,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_rightRing = new UGUI_Icon();
      addChild(m_rightRing);
      m_rightRing.m_name = "m_rightRing";
      m_rightRing.width = 24f;
      m_rightRing.height = 132f;
      // RECT_FLIP_HORIZONTAL mirrors the same buff_arrows_ring texture, so the right strip faces
      // the opposite way to the left one without needing a second image.
      m_rightRing.icon_data = new IconData()
      {
        m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_arrows_ring"),
        m_uv = IconData.RECT_FLIP_HORIZONTAL,
        m_name = "GUI_Elements/common_new/buff_arrows_ring"
      };
      m_rightRing.mode = UGUI_Icon.EMode.eOriginal;
      // -20 mirrors the left strip's 20; changing one inset without the other breaks the frame's
      // symmetry around the centred slot.
      addRule(m_rightRing, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eRight,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = -20f,
        v_param = 0.0f
      });
      m_rightArrow = new UGUI_GreenArrowRightSmall();
      addChild(m_rightArrow);
      m_rightArrow.m_name = "m_rightArrow";
      addRule(m_rightArrow, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eRight,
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
