/*
 * Maps the editor's size settings in GUISizeComponent onto the UGUI control of the same entity.
 * Entities with both GUIComponent and GUISizeComponent are written once when added. They are
 * written again when either component's lastUpdate tick passes the system's last run. For each
 * axis, only the value that matches that axis's size mode is copied, while the min and max limits
 * are always copied.
 */
namespace GUIEditor
{
    using EntitySystem;
    using System.Collections.Generic;
    using UGUI;

    public class GUISizeComponent : Component
    {
        /// <summary>
        /// The defaults give an explicit 100 by 100 size; the percent values of 100 are used only
        /// once an axis's mode is switched to ePercentage.
        /// </summary>
        public UGUI_Component.ESizeMode width_mode = UGUI_Component.ESizeMode.eExplicit;

        public UGUI_Component.ESizeMode height_mode = UGUI_Component.ESizeMode.eExplicit;

        public float width = 100;

        public float height = 100;

        public float percent_width = 100;

        public float percent_height = 100;

        public float min_width = 0;

        public float min_height = 0;

        public float max_width = 0;

        public float max_height = 0;
    }

    public class GUISizeSystem : EntitySystemBase
    {
        public GUISizeSystem () : base (
                new Aspect (typeof (GUIComponent), typeof (GUISizeComponent)))
        {
        }

        protected override void updateAll (SortedList <int, Entity> entities, List <Entity> added,
            List <Entity> removed, List <Entity> changed)
        {
            foreach (var e in added)
            {
                setSize (e);
            }

            foreach (Entity ch in changed)
            {
                if ((ch.getComponent <GUISizeComponent> ().lastUpdate () > m_last_update_tick) ||
                    (ch.getComponent <GUIComponent> ().lastUpdate () > m_last_update_tick))
                {
                    setSize (ch);
                }
            }
        }

        private void setSize (Entity e)
        {
            GUIComponent comp = e.getComponent <GUIComponent> ();

            GUISizeComponent sizes = e.getComponent <GUISizeComponent> ();

            comp.component.width_mode = sizes.width_mode;

            comp.component.height_mode = sizes.height_mode;

            // Only the value matching the mode is written. For example, ePercentage with
            // percent_width 50 writes 50 to percent_width and leaves the control's width as it
            // was. eWrap writes neither, so the control keeps whatever width and percent_width it
            // already held.
            switch (sizes.width_mode)
            {
            case UGUI_Component.ESizeMode.ePercentage:
                comp.component.percent_width = sizes.percent_width;
                break;

            case UGUI_Component.ESizeMode.eExplicit:
                comp.component.width = sizes.width;
                break;

            case UGUI_Component.ESizeMode.eWrap:
            default:
                break;
            }

            switch (sizes.height_mode)
            {
            case UGUI_Component.ESizeMode.ePercentage:
                comp.component.percent_height = sizes.percent_height;
                break;

            case UGUI_Component.ESizeMode.eExplicit:
                comp.component.height = sizes.height;
                break;

            case UGUI_Component.ESizeMode.eWrap:
            default:
                break;
            }

            // The limits are copied whatever the size modes are, including the defaults of 0.
            comp.component.min_width = sizes.min_width;

            comp.component.min_height = sizes.min_height;

            comp.component.max_width = sizes.max_width;

            comp.component.max_height = sizes.max_height;
        }
    }
}
