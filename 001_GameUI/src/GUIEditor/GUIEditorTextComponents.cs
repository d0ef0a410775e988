/*
 * Copies text settings from GUITextComponent onto the UGUI control of the same entity by looking
 * up public properties by name. As in the other editor systems, the values are set when an entity
 * is added and set again when either component's lastUpdate tick is newer than the system's last
 * run. Each property is optional, so a control type lacking, say, max_lines still receives its
 * text and any other properties it does have.
 */
namespace GUIEditor
{
    using EntitySystem;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using UGUI;

    public class GUITextComponent : Component
    {
        public string text = string.Empty;

        public UGUI_Component.EPositioning horizontal_alignment = UGUI_Component.EPositioning.eCenter;

        public bool rich = false;

        public int max_lines = 0;

        public bool clip_text = false;
    }

    public class GUITextSystem : EntitySystemBase
    {
        public GUITextSystem () : base (
                new Aspect (typeof (GUIComponent), typeof (GUITextComponent)))
        {
        }

        protected override void updateAll (SortedList <int, Entity> entities, List <Entity> added,
            List <Entity> removed, List <Entity> changed)
        {
            foreach (var e in added)
            {
                setText (e);
            }

            foreach (Entity ch in changed)
            {
                if ((ch.getComponent <GUITextComponent> ().lastUpdate () > m_last_update_tick) ||
                    (ch.getComponent <GUIComponent> ().lastUpdate () > m_last_update_tick))
                {
                    setText (ch);
                }
            }
        }

        private void setText (Entity e)
        {
            // Any exception thrown while setting, such as a property with no setter or one whose
            // type does not accept the value, is swallowed. Properties set before the failure stay
            // set, and the later ones are skipped.
            try

            {
                GUIComponent comp = e.getComponent <GUIComponent> ();

                GUITextComponent text = e.getComponent <GUITextComponent> ();

                // Reflection lets one system serve any control type; a missing property yields
                // null and is skipped rather than failing.
                PropertyInfo info = comp.component.GetType ().GetProperty ("text");

                if (info != null)
                {
                    info.SetValue (comp.component, text.text, null);
                }

                // The editor field horizontal_alignment maps onto a property with a different
                // name, text_horizontal_alignment, on the control.
                PropertyInfo info_horizontal_alignment = comp.component.GetType ().GetProperty (
                        "text_horizontal_alignment");

                if (info_horizontal_alignment != null)
                {
                    info_horizontal_alignment.SetValue (comp.component, text.horizontal_alignment, null);
                }

                PropertyInfo info_rich = comp.component.GetType ().GetProperty ("rich_text");

                if (info_rich != null)
                {
                    info_rich.SetValue (comp.component, text.rich, null);
                }

                PropertyInfo info_max_lines = comp.component.GetType ().GetProperty ("max_lines");

                if (info_max_lines != null)
                {
                    info_max_lines.SetValue (comp.component, text.max_lines, null);
                }

                PropertyInfo info_clip_text = comp.component.GetType ().GetProperty ("clip_text");

                if (info_clip_text != null)
                {
                    info_clip_text.SetValue (comp.component, text.clip_text, null);
                }
            }

            catch (Exception)
            {}
        }
    }
}
