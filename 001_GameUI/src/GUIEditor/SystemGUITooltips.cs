/*
 * Mirrors an entity's tooltip component onto its GUI widget. Empty or null text hides the tooltip.
 * Any other text shows it, using the component's horizontal and vertical positioning rules and
 * offsets. Added entities are set at once; changed ones only when either component was updated
 * after the last update tick.
 */
using UnityEngine;
using System.Collections.Generic;
using EntitySystem;

namespace GUIEditor
{
   [System.Serializable]
   public class SystemGUITooltips : EntitySystemBase
   {
      public SystemGUITooltips() :
            base(new Aspect(typeof(GUIComponent), typeof(ComponentGUITooltip)))
      {
      }

      protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
      {
         foreach (Entity e in added)
         {
            setTooltip(e);
         }
         foreach (Entity e in changed)
         {
            if ((e.getComponent<ComponentGUITooltip>().lastUpdate() > m_last_update_tick)
               || (e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick))
            {
               setTooltip(e);
            }
         }
      }

      private void setTooltip(Entity e)
      {
         // Any exception, including one from a null widget, is caught and dropped. A failing
         // entity therefore doesn't stop the rest of the update loop.
         try
         {
            GUIComponent c1 = e.getComponent<GUIComponent>();
            ComponentGUITooltip c2 = e.getComponent<ComponentGUITooltip>();
            if (string.IsNullOrEmpty(c2.text))
            {
               // Only the flag is cleared; the earlier text and positioning stay on the widget.
               c1.component.show_tooltip = false;
            }
            else
            {
               c1.component.show_tooltip = true;
               c1.component.tooltip_text = c2.text;
               c1.component.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning()
               {
                  rule_h = c2.rule_h,
                  offset_h = c2.offset_h,
                  rule_v = c2.rule_v,
                  offset_v = c2.offset_v
               };
            }
         }
         catch (System.Exception)
         {
         }
      }

   }
} // end of namespace
