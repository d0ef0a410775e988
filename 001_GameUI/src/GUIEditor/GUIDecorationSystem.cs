/*
 * Mirrors one decoration component type T on GUI entities as a UGUI display element attached to
 * the entity's GUIComponent. The world passes updateAll the entities that were added, removed or
 * changed. The system builds an element through createDecoration, attaches it to the receiver and
 * records it by entity id in m_managed_decorations, so that a removal or a rebuild can detach
 * exactly that element. One closed type per decoration slot lets a single entity carry several
 * independent decorations.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EntitySystem;
using UGUI;
using SimpleGraphics;


namespace GUIEditor
{
    public class GUIDecorationSystem<T> : EntitySystem.EntitySystemBase where T:GUIDecorationComponent
    {
        /// <summary>
        /// Maps an entity id to the element this system attached to it, with at most one per
        /// entity. Dictionary.Add in addDecorations throws if the id is still present, so a rebuild
        /// must remove the old element first.
        /// </summary>
        private Dictionary<int, UGUI_DisplayElement> m_managed_decorations = new Dictionary<int, UGUI_DisplayElement>();

        /// <summary>
        /// The Aspect limits this system to entities that carry both a GUIComponent and a T.
        /// </summary>
        public GUIDecorationSystem()
            : base(new Aspect(typeof(GUIComponent), typeof(T)))
        {
        }

        public override void dispose()
        {
            base.dispose();
        }

        /// <summary>
        /// Removed entities are handled first, then added ones, then changed ones.
        /// </summary>
        protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
        {
            base.updateAll(entities, added, removed, changed);

            foreach (Entity e in removed)
            {
                removeDecorations(e);
            }

            foreach (Entity e in added)
            {
                addDecorations(e);
            }

            foreach (Entity e in changed)
            {
                // A changed entity is rebuilt only when its component's tick is newer than the
                // system's. For example, a component stamped at tick 12 when the system last ran
                // at tick 10 is rebuilt, and one still at tick 10 is left alone. The rebuild
                // removes before it adds, which keeps the map free of duplicate ids.
                if (e.getComponent<T>().m_last_update_tick > m_last_update_tick)
                {
                    removeDecorations(e);
                    addDecorations(e);
            
                }
            }
        }

        /// <summary>
        /// Detaches the recorded element only if this system added one. The receiver may be gone or
        /// have no UGUI component by the time the entity is removed, so the detach is skipped then.
        /// The map entry is dropped either way, so a later add for the same id does not collide.
        /// </summary>
        private void removeDecorations(Entity e)
        {
            UGUI_DisplayElement decoration;
            if (m_managed_decorations.TryGetValue(e.getId(), out decoration))
            {
                GUIComponent receiver = e.getComponent<GUIComponent>();
                if (receiver != null && receiver.component != null)
                {    
                    receiver.component.removeDisplayElement(decoration);
                }

                m_managed_decorations.Remove(e.getId());
            }
        }

        /// <summary>
        /// Builds and attaches an element only when the receiver has a UGUI component and the
        /// entity carries T. When createDecoration yields null, nothing is attached or recorded,
        /// and a later remove then does nothing.
        /// </summary>
        private void addDecorations(Entity e)
        {
            GUIComponent receiver = e.getComponent<GUIComponent>();
            T decoration = e.getComponent<T>();

            if (receiver.component != null && decoration != null)
            {
                UGUI_DisplayElement ugui_decoration = createDecoration(decoration);

                if (ugui_decoration != null)
                {
                    receiver.component.addDisplayElement(ugui_decoration, false);
                    // The id is recorded only after a successful build, which keeps the map in
                    // step with what is attached.
                    m_managed_decorations.Add(e.getId(), ugui_decoration);
                }
            }
        }

        /// <summary>
        /// Chooses one of five element kinds from the component's type and copies its settings
        /// across. Returns null when there is no usable texture.
        /// </summary>
        private UGUI_DisplayElement createDecoration(T decoration_component)
        {
            // A null or empty texture_name means no decoration at all.
            if (String.IsNullOrEmpty(decoration_component.texture_name))
            {
                return null;
            }

            IconData texture;
            // A failed texture lookup does not propagate: a default IconData is used instead, and
            // the null-texture check below then decides.
            try
            {
                 texture = UGUI_Manager.layout_manager.m_textures_manager.get(decoration_component.texture_name);
            }
            catch
            {
                texture = new IconData();
            }

            if (texture.m_texture == null)
            {
                return null;
            }

            switch (decoration_component.type)
            {

                // The 3x3 and resizable kinds take the full IconData, the component's own x, y, w,
                // h rectangle and its layout rules. The 3x3 kind also takes the four fixed border
                // sizes.
                case GUIDecorationComponent.EType.e3x3Bitmap:
                    {
                        return new UGUI.UGUI_DisplayElement3x3Bitmap()
                        {
                            m_state = decoration_component.state,
                            icon_data = texture,
                            m_rectangle = new Rect(decoration_component.x, decoration_component.y, decoration_component.w, decoration_component.h),
                            m_rule_h = decoration_component.m_rule_h,
                            m_rule_v = decoration_component.m_rule_v,
                            const_left = decoration_component.const_left,
                            const_right = decoration_component.const_right,
                            const_top = decoration_component.const_top,
                            const_bottom = decoration_component.const_bottom,
                            m_width_mode = decoration_component.width_mode,
                            m_height_mode = decoration_component.height_mode,
                            horizontal_tiling = decoration_component.horizontal_tiling,
                            vertical_tiling = decoration_component.vertical_tiling,
                        };
                    }

                case GUIDecorationComponent.EType.eResizableBitmap:
                    {
                        return new UGUI.UGUI_DisplayElementResizableBitmap()
                        {
                            m_state = decoration_component.state,
                            icon_data = texture,
                            m_rectangle = new Rect(decoration_component.x, decoration_component.y, decoration_component.w, decoration_component.h),
                            m_rule_h = decoration_component.m_rule_h,
                            m_rule_v  = decoration_component.m_rule_v,

                            m_width_mode = decoration_component.width_mode,
                            m_height_mode = decoration_component.height_mode,
                            horizontal_tiling = decoration_component.horizontal_tiling,
                            vertical_tiling = decoration_component.vertical_tiling,
                        };
                    }

                // The 5x3 and 1x5 kinds take only the raw texture and their fixed segment sizes;
                // no rectangle or layout rules are set on them here.
                case GUIDecorationComponent.EType.e5x3Bitmap:
                    {

                        return new UGUI.UGUI_DisplayElement5x3Bitmap()
                        {
                            m_state = decoration_component.state,
                            texture = texture.m_texture,
                            const_left = decoration_component.const_left,
                            const_right = decoration_component.const_right,
                            const_top = decoration_component.const_top,
                            const_bottom = decoration_component.const_bottom,
                            const_hmiddle = decoration_component.const_hmiddle,
                        };
                    }

                case GUIDecorationComponent.EType.e1x5Bitmap:
                    {
                        return new UGUI.UGUI_DisplayElement1x5Bitmap()
                        {
                            m_state = decoration_component.state,
                            texture = texture.m_texture,
                            const_width = decoration_component.const_width,
                            const_top = decoration_component.const_top,
                            const_bottom = decoration_component.const_bottom,
                            const_vmiddle = decoration_component.const_vmiddle,
                        };
                    }

                // eBitmap and any type value not listed above both produce a plain bitmap.
                case GUIDecorationComponent.EType.eBitmap:
                default:
                    {
                        UGUI.UGUI_DisplayElementBitmap bitmap = new UGUI.UGUI_DisplayElementBitmap();
                        bitmap.m_state = decoration_component.state;
                        bitmap.icon_data = texture;
                        // The rectangle uses the texture's own size, not the component's w and h.
                        // For example, a 64 x 32 texture with w = h = 10 gives a 64 x 32 element.
                        bitmap.m_rectangle = new Rect(decoration_component.x, decoration_component.y, texture.m_texture.width, texture.m_texture.height);
                        bitmap.m_rule_h = decoration_component.m_rule_h;
                        bitmap.m_rule_v = decoration_component.m_rule_v;

                        // The texture size is written back into the component so the inspector
                        // shows it. valueUpdated is called only when a value differs, so the next
                        // pass finds matching sizes and reports nothing further.
                        if (decoration_component.w != texture.m_texture.width || decoration_component.h != texture.m_texture.height)
                        {
                            decoration_component.w = texture.m_texture.width;
                            decoration_component.h = texture.m_texture.height;
                            decoration_component.valueUpdated();
                        }

                        return bitmap;
                    }
            }

        }


    }
}
