/*
 * Keeps a GUI widget's rotation and pivot rules in step with the entity's rotation component. The
 * system handles entities that hold both components. Newly added entities are written at once.
 * Changed entities are written only when either component was updated after the system's last
 * update tick. Removed entities get no handling, so their widget keeps its last values.
 */
using UnityEngine;
using System.Collections.Generic;
using EntitySystem;

namespace GUIEditor
{
   [System.Serializable]
   public class SystemGUIRotation : EntitySystemBase
   {
      public SystemGUIRotation() :
         base(new Aspect(typeof(GUIComponent), typeof(ComponentGUIRotation)))
      {
      }

      protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
      {
         foreach (Entity e in added)
         {
            setRotation(e);
         }
         foreach (Entity e in changed)
         {
            // The tick comparison skips entities whose change touched some other component, so the
            // widget isn't rewritten needlessly.
            if ((e.getComponent<ComponentGUIRotation>().lastUpdate() > m_last_update_tick)
               || (e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick))
            {
               setRotation(e);
            }
         }
      }

      /// <summary>
      /// Copies rotation and both pivot rules onto the widget; does nothing while the widget is null.
      /// </summary>
      private void setRotation(Entity e)
      {
         GUIComponent c1 = e.getComponent<GUIComponent>();
         ComponentGUIRotation c2 = e.getComponent<ComponentGUIRotation>();
         if (c1.component == null)
         {
            return;
         }
         c1.component.zet_rotation = c2.zet_rotation;
         c1.component.pivot_rule_h = c2.pivot_rule_h;
         c1.component.pivot_param_h = c2.pivot_param_h;
         c1.component.pivot_rule_v = c2.pivot_rule_v;
         c1.component.pivot_param_v = c2.pivot_param_v;
      }
   }
} // end of namespace
