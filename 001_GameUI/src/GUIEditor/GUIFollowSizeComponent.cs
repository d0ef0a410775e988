/*
 * Makes an entity's UI component take the width and height of another entity's UI component, found
 * by the id stored in entity_to_follow. Every update walks all matching entities, not just the
 * added or changed ones, so followers keep in step with their target's size even when they
 * themselves never change.
 */
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;
using GameUI;
using UGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GUIEditor
{
    public class ComponentGUIFollowSize : Component
    {
        public int entity_to_follow;
    }

    public class SystemGUIFollowSize : EntitySystemBase
    {
        public SystemGUIFollowSize()
            : base(new Aspect(new[] { typeof(GUIComponent), typeof(ComponentGUIFollowSize) }))
        {
        }

        protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
        {
            foreach (KeyValuePair<int, Entity> entity in entities)
            {
                followSize(entity.Value);
            }
        }

        private void followSize(Entity e)
        {
            ComponentGUIFollowSize followSizeComponent = e.getComponent<ComponentGUIFollowSize>();
            // When the id finds no entity, or that entity has no GUIComponent, the follower keeps
            // its current size.
            Entity other = m_world.getEntityById(followSizeComponent.entity_to_follow);
            if (other == null)
            {
                return;
            }
            GUIComponent otherGUIComponent = other.getComponent<GUIComponent>();
            if (otherGUIComponent == null)
            {
                return;
            }
            GUIComponent guiComponent = e.getComponent<GUIComponent>();
            guiComponent.component.width = otherGUIComponent.component.width;
            guiComponent.component.height = otherGUIComponent.component.height;
        }
    }
}
