/*
 * Wraps one buff slot between a left arrow and a right arrow in a 188-by-132 layout;
 * createChildren builds all three children once and places them by relative rules.
 */
using UGUI;

namespace GameUI
{
  public class UGUI_FreeHuntBuffOneOfMany : UGUI_RelativeLayout
  {
    /// <summary>
    /// Same slot type as the single-buff layout uses, null until createChildren runs.
    /// </summary>
    public UGUI_FreeHuntBuffBase m_buff;
    public UGUI_GreenArrowLeftSmall m_leftArrow;
    public UGUI_GreenArrowRightSmall m_rightArrow;

    public UGUI_FreeHuntBuffOneOfMany()
    {
      // Of the 188 units of width, the centred 156-unit slot leaves 32, or 16 per side, for the
      // arrows anchored to each edge with zero offset.
      width = 188f;
      height = 132f;
    }

    public override void createChildren()
    {
      base.createChildren();
      decorateMe();
      m_buff = new UGUI_FreeHuntBuffBase();
      addChild(m_buff);
      m_buff.m_name = "m_buff";
      addRule(m_buff, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eCenter,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
        v_param = 0.0f
      });
      m_leftArrow = new UGUI_GreenArrowLeftSmall();
      addChild(m_leftArrow);
      m_leftArrow.m_name = "m_leftArrow";
      addRule(m_leftArrow, new UGUI_RelativeLayout.RuleDescription()
      {
        h_rule = UGUI_Component.EPositioning.eLeft,
        v_rule = UGUI_Component.EPositioning.eCenter,
        h_param = 0.0f,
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
