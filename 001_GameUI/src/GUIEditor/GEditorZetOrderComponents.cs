/*
 * Copies an editor-side z-order from GUIZetOrderComponent onto the zet_order of the UGUI control
 * held by the same entity's GUIComponent. The system handles only entities that carry both
 * components. It copies the value once when an entity is added, and again whenever either
 * component was updated after the system's last run.
 */
namespace GUIEditor
{
    using EntitySystem;
    using System.Collections.Generic;
    using UGUI;

    public class GUIZetOrderComponent : Component
    {
        public int zet_order = 0;
    }

    internal class GUIZetOrderSystem : EntitySystemBase
    {
        public GUIZetOrderSystem () : base (
                new Aspect (typeof (GUIComponent), typeof (GUIZetOrderComponent)))
        {
        }

        protected override void updateAll (SortedList <int, Entity> entities, List <Entity> added,
            List <Entity> removed, List <Entity> changed)
        {
            foreach (var e in added)
            {
                setZetOrder (e);
            }

            foreach (Entity ch in changed)
            {
                // A copy is triggered when either timestamp is newer than m_last_update_tick, so a
                // change on the GUIComponent side also re-applies the stored z-order.
                if ((ch.getComponent <GUIZetOrderComponent> ().lastUpdate () > m_last_update_tick) ||
                    (ch.getComponent <GUIComponent> ().lastUpdate () > m_last_update_tick))
                {
                    setZetOrder (ch);
                }
            }
        }

        private void setZetOrder (Entity e)
        {
            GUIComponent comp = e.getComponent <GUIComponent> ();

            GUIZetOrderComponent zet = e.getComponent <GUIZetOrderComponent> ();

            comp.component.zet_order = zet.zet_order;
        }
    }
}
