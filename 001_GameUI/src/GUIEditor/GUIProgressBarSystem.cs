/*
 * Applies GUIProgressBarComponent settings to entities whose GUIComponent holds a
 * UGUI_ProgressBar, and ignores controls of any other type. A removed entity has its bar reset to
 * fixed defaults, and an added one gets the component's values. A changed entity is reset and then
 * rewritten, but only if its progress component was updated after the last run. The texture comes
 * from the layout manager's texture store, with a fresh IconData used when the name is empty or
 * the lookup throws.
 */
namespace GUIEditor
{
    using EntitySystem;
    using SimpleGraphics;
    using System.Collections.Generic;
    using UGUI;
    using UnityEngine;

    public class GUIProgressBarSystem : EntitySystemBase
    {
        public GUIProgressBarSystem () : base (
                new Aspect (typeof (GUIComponent), typeof (GUIProgressBarComponent)))
        {
        }

        public override void dispose ()
        {
            base.dispose ();
        }

        protected override void updateAll (SortedList <int, Entity> entities, List <Entity> added,
            List <Entity> removed, List <Entity> changed)
        {
            base.updateAll (entities, added, removed, changed);

            // Removals are handled before additions within one update.
            foreach (var e in removed)
            {
                removeProgressData (e);
            }

            foreach (var e in added)
            {
                addProgressData (e);
            }

            foreach (Entity ch in changed)
            {
                // Unlike the other editor systems, only the progress component's tick is checked
                // here, so a change on the GUIComponent alone does not re-apply the settings.
                if ((ch.getComponent <GUIProgressBarComponent> () != null) &&
                    (ch.getComponent <GUIProgressBarComponent> ().lastUpdate () > m_last_update_tick))
                {
                    removeProgressData (ch);
                    addProgressData (ch);
                }
            }
        }

        private void removeProgressData (Entity e)
        {
            GUIComponent gui = e.getComponent <GUIComponent> ();

            // The null checks let a reset run even when the GUIComponent or its control is already
            // gone.
            if ((gui != null) && (gui.component != null))
            {
                UGUI_ProgressBar b = gui.component as UGUI_ProgressBar;

                if (b != null)
                {
                    Debug.Log ("clearing progress data...");
                    b.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
                    b.m_progress_texture = null;
                    b.m_progress_const_left_right = new Vector2 (0, 0);
                    b.progress = 0f;
                    b.progress_max = 100f;
                }
            }
        }

        private void addProgressData (Entity e)
        {
            GUIComponent gui = e.getComponent <GUIComponent> ();

            GUIProgressBarComponent gui_data = e.getComponent <GUIProgressBarComponent> ();

            UGUI_ProgressBar pb = gui.component as UGUI_ProgressBar;

            if (pb != null)
            {
                IconData icon_data = safeGetIconData (gui_data.progress_name);

                pb.bar_display_mode = gui_data.mode;

                pb.m_progress_texture = icon_data.m_texture;

                pb.m_progress_coords = icon_data.m_uv;

                pb.m_progress_const_left_right = gui_data.progress_const_left_right;

                pb.progress = gui_data.progress;

                pb.progress_max = gui_data.progress_max;
            }
        }

        /// <summary>
        /// A null or empty name, or any exception from the texture manager, yields a new IconData,
        /// so the bar gets that object's texture and uv instead of failing.
        /// </summary>
        private IconData safeGetIconData (string filename)
        {
            IconData icon = new IconData ();

            try
            {
                if (! string.IsNullOrEmpty (filename))
                {
                    icon = UGUI_Manager.layout_manager.m_textures_manager.get (filename);
                }
            }
            catch
            {
                icon = new IconData ();
            }

            return icon;
        }
    }
}
