/*
 * Pushes the show_box flag from GUIShowBox onto the UGUI control of the same entity, for entities
 * that carry both GUIShowBox and GUIComponent. Added entities are set at once. Changed entities
 * are set only when either component's lastUpdate tick is newer than the system's last run.
 */
namespace GUIEditor
{
    using EntitySystem;
    using System.Collections.Generic;
    using System.Reflection;
    using UGUI;

    public class GUIShowBox : Component
    {
        public bool show_box = true;
    }

    public class GUIShowBoxSystem : EntitySystemBase
    {
        public GUIShowBoxSystem () : base (
                new Aspect (typeof (GUIShowBox), typeof (GUIComponent)))
        {
        }

        protected override void updateAll (SortedList <int, Entity> entities, List <Entity> added,
            List <Entity> removed, List <Entity> changed)
        {
            foreach (var e in added)
            {
                setShowBox (e);
            }

            foreach (Entity ch in changed)
            {
                if ((ch.getComponent <GUIShowBox> ().lastUpdate () > m_last_update_tick) ||
                    (ch.getComponent <GUIComponent> ().lastUpdate () > m_last_update_tick))
                {
                    setShowBox (ch);
                }
            }
        }

        private void setShowBox (Entity e)
        {
            GUIShowBox pos = e.getComponent <GUIShowBox> ();

            GUIComponent comp = e.getComponent <GUIComponent> ();

            // The member is looked up as a public field by name through reflection. A control type
            // with no show_box field, including one that has only a show_box property, is left
            // unchanged instead of failing.
            FieldInfo info = comp.component.GetType ().GetField ("show_box");

            if (info != null)
            {
                info.SetValue (comp.component, pos.show_box);
            }
        }
    }
}
