/*
 * Copies localized text settings onto whatever UI component an entity wraps, using reflection. The
 * system handles entities that have both a UI component and a localized text component. Text is
 * set when an entity is added, and again when either component was updated after the last tick.
 * Removed entities are ignored.
 */
using System.Collections.Generic;
using System.Reflection;
using UGUI;

namespace GUIEditor
{
    public class SystemGUILocalizedText : EntitySystem.EntitySystemBase
    {
        public SystemGUILocalizedText() :
            base(new EntitySystem.Aspect(new[] { typeof(GUIComponent), typeof(GUILocalizedTextComponent)}))
        {
        }
        
        protected override void updateAll(SortedList<int, EntitySystem.Entity> entities, List<EntitySystem.Entity> added, List<EntitySystem.Entity> removed, List<EntitySystem.Entity> changed)
        {
            foreach (EntitySystem.Entity e in added)
            {
                setText(e);
            }
            foreach (EntitySystem.Entity e in changed)
            {
                if (e.getComponent<GUILocalizedTextComponent>().lastUpdate() > m_last_update_tick
                    || e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick)
                {
                    setText(e);
                }
            }
        }

        private void setText(EntitySystem.Entity e)
        {
            try
            {
                GUIComponent guiComponent = e.getComponent<GUIComponent>();
                GUILocalizedTextComponent textComponent = e.getComponent<GUILocalizedTextComponent>();
                // The property is looked up by name, so any UI component type that has a public
                // "text" property works. A type without one is simply skipped for that property.
                PropertyInfo textProperty = guiComponent.component.GetType().GetProperty("text");
                if (textProperty != null)
                {
                    textProperty.SetValue(guiComponent.component, textComponent.text, null);
                }
                PropertyInfo textALignment = guiComponent.component.GetType().GetProperty("text_horizontal_alignment");
                // Alignment and rich text are set independently, so a component can take some of
                // the three values and not others.
                if (textALignment != null)
                {
                    textALignment.SetValue(guiComponent.component, textComponent.horizontal_alignment, null);
                }
                PropertyInfo richTextProperty = guiComponent.component.GetType().GetProperty("rich_text");
                if (richTextProperty != null)
                {
                    richTextProperty.SetValue(guiComponent.component, textComponent.rich, null);
                }
            }
            catch (System.Exception)
            {
                //do nothing
            }
        }
    }
}
