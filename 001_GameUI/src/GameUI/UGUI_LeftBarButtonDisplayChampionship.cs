/*
 * Builds a fixed-size left-bar widget holding a championship icon button and a name label, each
 * placed by relative-layout rules. The constructor sets the 75 by 73 size. createChildren runs the
 * base setup and the empty decorateMe, then builds the button and then the label; each child is
 * added first, then configured, then given its rule.
 */
namespace GameUI
{
public class UGUI_LeftBarButtonDisplayChampionship : UGUI.UGUI_RelativeLayout
{
    public UGUI.UGUI_SoundButton m_button;
    public UGUI.UGUI_Label m_label_name;
    public UGUI_LeftBarButtonDisplayChampionship()
        : base()
    {
        // Equals the button size set in createChildren, so the centered button fills the widget
        // exactly.
        width = 75f;
        height = 73f;
    }

    public override void createChildren()
    {
        base.createChildren();
        this.decorateMe();
        m_button = new UGUI.UGUI_SoundButton();
        this.addChild(m_button);
        m_button.m_name = "m_button";
        m_button.width = 75f;
        m_button.height = 73f;
        m_button.zet_order = 2;
        // All three state images are 78 by 74, three units wider and one unit taller than the
        // button, and are drawn from its absolute origin.
        m_button.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {m_state = "up", icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/hud_new/left_bar/map_championship_icon"), m_rectangle = new UnityEngine.Rect(0f, 0f, 78f, 74f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
        m_button.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/hud_new/left_bar/map_championship_icon_hover"), m_rectangle = new UnityEngine.Rect(0f, 0f, 78f, 74f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
        // The pressed state reuses the up texture drawn 2 units lower, so the icon visibly sinks
        // without needing a separate image.
        m_button.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/hud_new/left_bar/map_championship_icon"), m_rectangle = new UnityEngine.Rect(0f, 2f, 78f, 74f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
        base.addRule(m_button, new UGUI.UGUI_RelativeLayout.RuleDescription() {h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
        m_label_name = new UGUI.UGUI_Label();
        this.addChild(m_label_name);
        m_label_name.m_name = "m_label_name";
        m_label_name.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        m_label_name.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
        // The button has zet_order 2 and the label has 1, so the two siblings have distinct
        // stacking values; swapping them changes which one overlaps the other.
        m_label_name.zet_order = 1;
        // Padding of 40 on the left and 12 on the right widens the wrapped label around its text
        // and sets the text off-center within it.
        m_label_name.padding_left = 40f;
        m_label_name.padding_right = 12f;
        m_label_name.padding_top = 0f;
        m_label_name.padding_bottom = 0f;
        m_label_name.text = "JEZIORO BODEŃSKIE";
        m_label_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
        m_label_name.rich_text = false;
        m_label_name.clip_text = false;
        m_label_name.max_lines = 0;
        m_label_name.font_name = "bebasneue";
        m_label_name.font_size = 20;
        m_label_name.font_style = UnityEngine.FontStyle.Normal;
        m_label_name.content_color = new UnityEngine.Color32(255, 255, 255, 255);
        m_label_name.show_text_shadow = false;
        m_label_name.shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
        m_label_name.shadow_offset = new UnityEngine.Vector2(0f, 0f);
        m_label_name.show_text_outline = false;
        // Nine-slice background with fixed 5-unit borders: its width follows the label (percentage
        // mode), its height stays at an explicit 26, and it is offset by -1 vertically from
        // center.
        m_label_name.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap() {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/region_map/location_name_bg"), m_rectangle = new UnityEngine.Rect(0f, -1f, 16f, 26f), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit, horizontal_tiling = false, vertical_tiling = false}, false);
        // The label sits at the 50 percent horizontal mark and at the bottom edge offset by -21,
        // so it moves with the widget's bottom edge rather than with the button.
        base.addRule(m_label_name, new UGUI.UGUI_RelativeLayout.RuleDescription() {h_rule = UGUI.UGUI_Component.EPositioning.ePercentLeft, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 50f, v_param = -21f});
    }

    private void decorateMe()
    {
    }
}
}
