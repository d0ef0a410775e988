/*
 * Copies scroll view settings from the entity's component onto its widget when that widget is a
 * UGUI_ScrollView. Added entities are configured at once. A changed entity is re-applied through a
 * remove-then-add pass, but only when either component was updated after the last update tick.
 * Because removeEntity has an empty body, removal leaves the widget as it was configured.
 */
using System.Collections.Generic;
using EntitySystem;
using UGUI;
using System;
using UnityEngine;

namespace GUIEditor
{
   [System.Serializable]
   public class SystemGUIScrollView : EntitySystemBase
   {
      
      public SystemGUIScrollView() :
         base(new Aspect(typeof(GUIComponent), typeof(ComponentGUIScrollView)))
      {
      }

      protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
      {
         foreach (Entity e in added)
         {
            addEntity(e);
         }
         foreach (Entity e in removed)
         {
            removeEntity(e);
         }
         foreach (Entity e in changed)
         {
            if ((e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick)
               || (e.getComponent<ComponentGUIScrollView>().lastUpdate() > m_last_update_tick))
            {
               removeEntity(e);
               addEntity(e);
            }
         }
      }

      private void addEntity(Entity e)
      {
         GUIComponent c1 = e.getComponent<GUIComponent>();
         if (c1.component == null)
         {
            return;		// has to be null when being paused.
         }
         ComponentGUIScrollView c2 = e.getComponent<ComponentGUIScrollView>();
         // Other widget types are skipped without notice, so the component has no effect on them.
         if (c1.component as UGUI_ScrollView != null)
         {
            UGUI_ScrollView comp = c1.component as UGUI_ScrollView;
            comp.autohide_scrollbar = c2.autohideScrollbar;
            comp.scrollbar_width = c2.scrollbarWidth;
            // The height setting maps to the minimum bar height, not to a fixed height.
            comp.min_bar_height = c2.scrollbarHeight;
            comp.scroll_step = c2.step;
         }
      }

      private void removeEntity(Entity e)
      {
      }

   }
} // end of namespace
