/*
 * Font color settings for a GUI entity: opaque white text, with an opaque black shadow at zero
 * offset by default.
 */
using EntitySystem;
using UnityEngine;
using UGUI;

namespace GUIEditor
{
    public class GUIFontColorComponent : EntitySystem.Component
    {
        public bool shadow;
        public bool outline;
        public Color32 color = new Color32(255, 255, 255, 255);
        public Color32 shadow_color = new Color32(0, 0, 0, 255);
        public Vector2 shadow_offset = new Vector2(0, 0);
    }

}
