/*
 * Pairs a data component describing an animated icon with a system that copies those settings onto
 * the UGUI_AnimatedIcon held by an entity's GUIComponent. The system handles only entities that
 * have both components. On each update it first clears the icons of removed entities and then
 * fills the icons of added ones. A changed entity is cleared and refilled only when its icon
 * component was updated after the system's last update tick, so changes to the GUIComponent alone
 * do not trigger a copy.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;
using GameUI;
using UGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GUIEditor
{
    public class ComponentGUIAnimatedIcon : Component
    {
        public float framesPerSecond = 1;
        public int numFrames = 1;
        public string framesPath = string.Empty;
        public int counterSize = 4;
        public UGUI_AnimatedIcon.EAnimationMode loop;
        public int loopStart;
    }

    public class SystemGUIAnimatedIcon : EntitySystemBase
    {
        public SystemGUIAnimatedIcon()
            : base(new Aspect(new[] { typeof(GUIComponent), typeof(ComponentGUIAnimatedIcon) }))
        {
        }

        public override void dispose()
        {
            base.dispose();
        }

        protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
        {
            base.updateAll(entities, added, removed, changed);
            // Removals run before additions, so an entity that appears in both lists ends up
            // filled, not cleared.
            foreach (Entity e in removed)
            {
                removeIconData(e);
            }
            foreach (Entity e in added)
            {
                addIconData(e);
            }
            foreach (Entity e in changed)
            {
                // The null check comes first, so an entity that has lost its icon component is
                // skipped instead of throwing on lastUpdate().
                if (e.getComponent<ComponentGUIAnimatedIcon>() != null && e.getComponent<ComponentGUIAnimatedIcon>().lastUpdate() > m_last_update_tick)
                {
                    removeIconData(e);
                    addIconData(e);
                }
            }
        }

        private void removeIconData(Entity e)
        {
            GUIComponent guiComponent = e.getComponent<GUIComponent>();
            if (guiComponent == null)
            {
                return;
            }
            // If the wrapped UI component is not an animated icon, the entity is left untouched.
            UGUI_AnimatedIcon icon = guiComponent.component as UGUI_AnimatedIcon;
            if (icon == null)
            {
                return;
            }
            Debug.Log("clearing icon data...");
            // Only framesPath is reset; frame count, rate, loop mode and the other settings keep
            // their last copied values.
            icon.framesPath = string.Empty;
        }

        private void addIconData(Entity e)
        {
            GUIComponent guiComponent = e.getComponent<GUIComponent>();
            ComponentGUIAnimatedIcon component = e.getComponent<ComponentGUIAnimatedIcon>();
            UGUI_AnimatedIcon icon = guiComponent.component as UGUI_AnimatedIcon;
            if (icon == null)
            {
                return;
            }
            // Each field is copied one to one. The component defaults give a single frame at one
            // frame per second with a counter size of 4.
            icon.framesPath = component.framesPath;
            icon.framesPerSecond = component.framesPerSecond;
            icon.loopStart = component.loopStart;
            icon.loop = component.loop;
            icon.counterSize = component.counterSize;
            icon.numFrames = component.numFrames;
        }
    }
}
