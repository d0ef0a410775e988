/*
 * A left-bar sound button that draws itself from three state bitmaps for up, hover and pressed.
 * Each state uses its own texture at exactly the button's 75 by 73 size.
 */
namespace GameUI
{
public class UGUI_LeftBarButtonInviteFriends : UGUI.UGUI_SoundButton
{
    public UGUI_LeftBarButtonInviteFriends()
        : base()
    {
        x = 100f;
        y = 100f;
        width = 75f;
        height = 73f;
    }

    public override void createChildren()
    {
        base.createChildren();
        // The state images are attached here rather than in the constructor, so they are added
        // only when the component creates its children, after the base class has created its own.
        this.decorateMe();
    }

    private void decorateMe()
    {
        this.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {m_state = "up", icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/hud_new/left_bar/adduser"), m_rectangle = new UnityEngine.Rect(0f, 0f, 75f, 73f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
        this.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/hud_new/left_bar/adduser_hover"), m_rectangle = new UnityEngine.Rect(0f, 0f, 75f, 73f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
        // Unlike the championship button, the pressed state has its own texture and no vertical
        // offset.
        this.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/hud_new/left_bar/adduser_down"), m_rectangle = new UnityEngine.Rect(0f, 0f, 75f, 73f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
    }
}
}
