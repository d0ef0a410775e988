/*
 * Holds the progress bar settings that GUIProgressBarSystem copies onto a UGUI_ProgressBar;
 * progress_name is the key looked up in the texture manager.
 */
namespace GUIEditor
{
    using EntitySystem;
    using Component = EntitySystem.Component;
    using UGUI;
    using UnityEngine;

    public class GUIProgressBarComponent : Component
    {
        public UGUI_ProgressBar.EBarDisplay mode;

        public string progress_name = string.Empty;

        public Vector2 progress_const_left_right = new Vector2 (0f, 0f);

        public float progress = 0f;

        public float progress_max = 100f;
    }
}
