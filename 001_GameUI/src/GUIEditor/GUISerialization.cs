/*
 * A flat, XML-serializable snapshot of one GUI entity, plus a list type that holds a whole layout.
 * readEntity fills one field per known component type and leaves absent ones null. writeToEntity
 * adds every non-null field back onto an entity. The static helpers turn one snapshot into an XML
 * string and back for deep copy and paste, and GUIEditor saves and loads layouts as a
 * SerializedEntityWorld. Only components that have a field here survive these round trips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UGUI;
using EntitySystem;

namespace GUIEditor
{   
    /// this sucks, but i couldnt find a better way to serialize 
    /// dynamic component list in entities with [XmlInclude]
    /// without external schema files, 
    /// or enumerating all the components in class declaration
    /// here it is unless i find a better way.... 
    /// 
    /// 
    public class GUIEntitySerialized
    {
        /// <summary>
        /// Id of the entity when it was read. Deep paste maps it to the new id to relink children,
        /// and loading recreates an entity with this same id.
        /// </summary>
        public int entity_id;
        
        /// <summary>
        /// One field per component type. XmlSerializer leaves null reference fields out of the XML
        /// and leaves missing elements null when reading, so the set of components an entity had is
        /// reproduced on the way back.
        /// </summary>
        public GUIPositionComponent entity_position;
        public GUISizeComponent entity_size;
        public GUITextComponent text;
        public GUIBaseClassComponent base_class;
        public GUIParentComponent parent;
        public GUIMemberIdentifier member_identifier;
        public GUICustomClassNameComponent custom_name;
        public GUIEventHandler event_handler;
        /// <summary>
        /// The seven decoration slots are separate types, so one entity can hold up to seven
        /// decorations, each drawn by its own GUIDecorationSystem.
        /// </summary>
        public GUIFirstDecorationComponent first_decoration;
        public GUISecondDecorationComponent second_decoration;
        public GUIThirdDecorationComponent third_decoration;
        public GUIFourthDecorationComponent fourth_decoration;
        public GUIFifthDecorationComponent fifth_decoration;
        public GUISixthDecorationComponent sixth_decoration;
        public GUISeventhDecorationComponent seventh_decoration;
        public ComponentLHFont lh_font;
        public GUIFontColorComponent font_color;
        public GUIFontShapeComponent font_shape;
        public GUIPaddingComponent padding;
        public GUIZetOrderComponent zetorder;
        public GUIRelativeLayoutRuleComponent relative_layout;
        public GUIBoxLayoutWeightComponent box_layout_weight;
        public GUIIconDataComponent icon_data;
        public GUIShowBox show_box;
        public GUIProgressBarComponent progress;
        public GUIBoxLayoutComponent box_layout;
        public ComponentGUIScrollView scroll_view;
        public GUILocalizedTextComponent localized_text;
        public ComponentGUIFollowSize follow_size;
        public ComponentGUITooltip tooltip;
        public ComponentGUIRotation rotation;
        public ComponentGUIAnimatedIcon animated_icon;

        # region serialization
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. A fresh snapshot has entity_id 0
        /// and every component field null.
        /// </summary>
        public GUIEntitySerialized()
        {
        }

        /// <summary>
        /// Components the entity lacks leave their fields null, so a snapshot reused for another
        /// entity does not keep stale components.
        /// </summary>
        public void readEntity(Entity e)
        {
            entity_id = e.getId();

            entity_position = e.getComponent<GUIPositionComponent>();
            entity_size = e.getComponent<GUISizeComponent>();
            text = e.getComponent<GUITextComponent>();
            base_class = e.getComponent<GUIBaseClassComponent>();
            parent = e.getComponent<GUIParentComponent>();
            member_identifier = e.getComponent<GUIMemberIdentifier>();
            custom_name = e.getComponent<GUICustomClassNameComponent>();
            event_handler = e.getComponent<GUIEventHandler>();
            first_decoration = e.getComponent<GUIFirstDecorationComponent>();
            second_decoration = e.getComponent<GUISecondDecorationComponent>();
            third_decoration = e.getComponent<GUIThirdDecorationComponent>();
            fourth_decoration = e.getComponent<GUIFourthDecorationComponent>();
            fifth_decoration = e.getComponent<GUIFifthDecorationComponent>();
            sixth_decoration = e.getComponent<GUISixthDecorationComponent>();
            seventh_decoration = e.getComponent<GUISeventhDecorationComponent>();
            lh_font = e.getComponent<ComponentLHFont>();
            font_color = e.getComponent<GUIFontColorComponent>();
            font_shape = e.getComponent<GUIFontShapeComponent>();
            padding = e.getComponent<GUIPaddingComponent>();
            zetorder = e.getComponent<GUIZetOrderComponent>();
            relative_layout = e.getComponent<GUIRelativeLayoutRuleComponent>();
            box_layout_weight = e.getComponent<GUIBoxLayoutWeightComponent>();
            icon_data = e.getComponent<GUIIconDataComponent>();
            show_box = e.getComponent<GUIShowBox>();
            progress = e.getComponent<GUIProgressBarComponent>();
            box_layout = e.getComponent<GUIBoxLayoutComponent>();
            scroll_view = e.getComponent<ComponentGUIScrollView>();
            localized_text = e.getComponent<GUILocalizedTextComponent>();
            follow_size = e.getComponent<ComponentGUIFollowSize>();
            tooltip = e.getComponent<ComponentGUITooltip>();
            rotation = e.getComponent<ComponentGUIRotation>();
            animated_icon = e.getComponent<ComponentGUIAnimatedIcon>();
        }

        /// <summary>
        /// Adds components in a fixed order and skips null fields; no step here removes a component
        /// e already has. Loading and pasting call it on newly created entities.
        /// </summary>
        public void writeToEntity(Entity e)
        {
            if (entity_position != null)
            {
                e.addComponent<GUIPositionComponent>(entity_position);
            }

            if (entity_size != null)
            {
                e.addComponent<GUISizeComponent>(entity_size);
            }

            if (text != null)
            {
                e.addComponent<GUITextComponent>(text);
            }

            if (base_class != null)
            {
                e.addComponent<GUIBaseClassComponent>(base_class);
            }

            // parent_entity_id is added as stored. A caller that gives the entity a new id must
            // remap it, as deep paste does.
            if (parent != null)
            {
                e.addComponent<GUIParentComponent>(parent);
            }

            if (member_identifier != null)
            {
                e.addComponent<GUIMemberIdentifier>(member_identifier);
            }

            if (custom_name != null)
            {
                e.addComponent<GUICustomClassNameComponent>(custom_name);
            }

            if (event_handler != null)
            {
                e.addComponent<GUIEventHandler>(event_handler);
            }

            if (first_decoration != null)
            {
                e.addComponent<GUIFirstDecorationComponent>(first_decoration);
            }

            if (second_decoration != null)
            {
                e.addComponent<GUISecondDecorationComponent>(second_decoration);
            }
          
            if (third_decoration != null)
            {
                e.addComponent<GUIThirdDecorationComponent>(third_decoration);
            }

            if (fourth_decoration != null)
            {
                e.addComponent<GUIFourthDecorationComponent>(fourth_decoration);
            }

            if (fifth_decoration != null)
            {
                e.addComponent<GUIFifthDecorationComponent>(fifth_decoration);
            }

            if (sixth_decoration != null)
            {
                e.addComponent<GUISixthDecorationComponent>(sixth_decoration);
            }

            if (seventh_decoration != null)
            {
                e.addComponent<GUISeventhDecorationComponent>(seventh_decoration);
            }

            if (lh_font != null)
            {
                e.addComponent<ComponentLHFont>(lh_font);
            }

            if (font_color != null)
            {
                e.addComponent<GUIFontColorComponent>(font_color);
            }

            if (font_shape != null)
            {
                e.addComponent<GUIFontShapeComponent>(font_shape);
            }

            if (padding != null)
            {
                e.addComponent<GUIPaddingComponent>(padding);
            }

            if (zetorder != null)
            {
                e.addComponent<GUIZetOrderComponent>(zetorder);
            }

            if (relative_layout != null)
            {
                e.addComponent<GUIRelativeLayoutRuleComponent>(relative_layout);
            }

            if (box_layout_weight != null)
            {
                e.addComponent<GUIBoxLayoutWeightComponent>(box_layout_weight);
            }

            if (icon_data != null)
            {
                e.addComponent<GUIIconDataComponent>(icon_data);
            }

            if (show_box != null)
            {
                e.addComponent<GUIShowBox>(show_box);
            }

            if (progress != null)
            {
                e.addComponent<GUIProgressBarComponent>(progress);
            }

            if (box_layout != null)
            {
                e.addComponent<GUIBoxLayoutComponent>(box_layout);
            }

            if (scroll_view != null)
            {
                e.addComponent<ComponentGUIScrollView>(scroll_view);
            }

            if (localized_text != null)
            {
                e.addComponent<GUILocalizedTextComponent>(localized_text);
            }

            if (follow_size != null)
            {
                e.addComponent<ComponentGUIFollowSize>(follow_size);
            }

            if (tooltip != null)
            {
                e.addComponent<ComponentGUITooltip>(tooltip);
            }

            if (rotation != null)
            {
                e.addComponent<ComponentGUIRotation>(rotation);
            }

            if (animated_icon != null)
            {
                e.addComponent<ComponentGUIAnimatedIcon>(animated_icon);
            }
        }

        /// <summary>
        /// Produces a complete XML document for one snapshot and builds a new XmlSerializer on each
        /// call.
        /// </summary>
        public static string serializeToString(GUIEntitySerialized entity)
        {
            System.Xml.Serialization.XmlSerializer serializer =
                new System.Xml.Serialization.XmlSerializer(typeof(GUIEntitySerialized));

            // StringWriter reports UTF-16, so the XML declaration in the returned text names
            // utf-16.
            System.IO.StringWriter writer = new System.IO.StringWriter();
            serializer.Serialize(writer, entity);

            return writer.ToString();
        }

        /// <summary>
        /// Null or empty input gives an empty snapshot with id 0 and no components rather than an
        /// exception. Text that is not valid XML for this type makes Deserialize throw an
        /// InvalidOperationException.
        /// </summary>
        public static GUIEntitySerialized deserializeFromString(String serializedEntity)
        {
            if (String.IsNullOrEmpty(serializedEntity))
            {
                return new GUIEntitySerialized();
            }

            System.Xml.Serialization.XmlSerializer serializer =
    new System.Xml.Serialization.XmlSerializer(typeof(GUIEntitySerialized));

 

            System.IO.StringReader stringReader = new System.IO.StringReader(serializedEntity);

            GUIEntitySerialized deserializedEntity =  (GUIEntitySerialized)serializer.Deserialize(stringReader);

            return deserializedEntity;
        }

        # endregion
    }

    /// need this to support dynamically added components
    public class SerializedEntityWorld
    {
        /// <summary>
        /// Snapshots of every entity in the layout, root included, in the order the world
        /// enumerated them when saved. Loading skips the entry with id 0.
        /// </summary>
        public List<GUIEntitySerialized> entity_list;
    }
}
