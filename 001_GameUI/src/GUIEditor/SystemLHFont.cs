/*
 * Applies an entity's font component to its widget when that widget is a UGUI_Label. The font
 * definition chosen by type is applied through GameUI.LHFonts first, then the size is set. Added
 * entities are set at once, and changed ones only when either component was updated after the last
 * update tick. Null widgets and non-label widgets are skipped.
 */
using EntitySystem;
using System.Collections.Generic;
using System;

namespace GUIEditor
{
   [System.Serializable]
   public class SystemLHFont : EntitySystemBase
   {
      public SystemLHFont ()
			: base(new Aspect(typeof(GUIComponent), typeof(ComponentLHFont)))
		{
		}

      protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
      {
           foreach (Entity e in added)
           {
              setFontShape(e);
           }
           foreach (Entity e in changed)
           {
              if ((e.getComponent<ComponentLHFont>().lastUpdate() > m_last_update_tick)
                 || (e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick))
              {
                  setFontShape(e);
              }
           }
      }

      private void setFontShape(Entity e)
      {
         try
         {
            GUIComponent c1 = e.getComponent<GUIComponent>();
            ComponentLHFont c2 = e.getComponent<ComponentLHFont>();
            if (c1.component != null)
            {
               UGUI.UGUI_Label comp = c1.component as UGUI.UGUI_Label;
               if (comp != null)
               {
                  GameUI.LHFonts.applyDefinition(comp, c2.type);
                  // The size is written after applyDefinition, so the component's size is the one
                  // left on the label.
                  comp.font_size = c2.size;
               }
            }
         }
         catch (System.Exception)
         {
         }
      }
   }
} // end of namespace
