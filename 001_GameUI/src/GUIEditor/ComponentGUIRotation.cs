/*
 * Plain data component holding a z rotation plus a horizontal and a vertical pivot rule, each with
 * its own parameter; both rules start as absolute positioning.
 */
using EntitySystem;
using Component = EntitySystem.Component;
using UGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GUIEditor
{
    public class ComponentGUIRotation : Component
    {
        public float zet_rotation;
        public UGUI_Component.EPositioning pivot_rule_h = UGUI_Component.EPositioning.eAbsolute;
        public float pivot_param_h;
        public UGUI_Component.EPositioning pivot_rule_v = UGUI_Component.EPositioning.eAbsolute;
        public float pivot_param_v;
    }
}
