using EntitySystem;
using Component = EntitySystem.Component;
using UGUI;

namespace GUIEditor
{
    /// <summary>
    /// Tooltip of a widget: its text (empty: no tooltip) and where the tooltip stands against the
    /// widget, a positioning rule and an offset on each axis. SystemGUITooltips copies it onto the
    /// widget; GUICodeGenerator writes it into the generated code.
    /// </summary>
    [System.Serializable]
    public class ComponentGUITooltip : Component
    {
        public string text = string.Empty;
        public UGUI_Component.EPositioning rule_h = UGUI_Component.EPositioning.eCenter;
        public float offset_h;
        public UGUI_Component.EPositioning rule_v = UGUI_Component.EPositioning.eBottom;
        public float offset_v;
    }
}
