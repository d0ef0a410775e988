/*
 * Holds an editable GUI layout as an entity world in which each entity becomes a UGUI element
 * built from its components, and the entity with id 0 is treated as the root. The constructor
 * builds the world, wires an EntityEditor inspector to it with naming rules, a component list and
 * callbacks, and then adds a GUIEditorController toolbar to the desktop. Layouts are saved to and
 * loaded from XML as GUIEntitySerialized snapshots, and an entity subtree can be copied and
 * pasted. update must run each frame: it handles shortcuts and then updates the world. clearWorld
 * replaces the world and its systems, and createGUIWorld reassigns m_gui_mouse_system and
 * m_parent_system to the new ones.
 */
using System;
using System.Collections.Generic;
using EntityEditor;
using EntitySystem;
using System.IO;
using UnityEngine;
using UGUI;
using BasicTypes;

namespace GUIEditor
{
    public class GUIEditor
    {
        /// <summary>
        /// Constructor settings: the XML layout folder, the folder that receives the second copy of
        /// generated C#, and the assembly pairs handed to GUIBaseClassSystem.
        /// </summary>
        public class GUIEditorContext
        {
            public string xml_data_folder;
            public string csharp_output_folder;
            public Pair<string, string>[] assemblies; 
        }

        public EntityEditor.EntityEditor m_entity_editor;
        /// <summary>
        /// clearWorld replaces this world as a whole, so anything that holds the old one must be
        /// pointed at the new one, as is done for m_entity_editor.
        /// </summary>
        public EntityWorld m_gui_world;
        public string m_xml_data_folder;
        public string m_csharp_output_folder;

        private Pair<string, string>[] m_assemblies;
        private EntityEditor.EntityEditor.EditorContext m_editor_context;
        private GUIParentSystem m_parent_system;
        private GUIEditorController m_editor_controller;
        internal GUIPrefabsControler m_prefabs;
        public GUIMouseSystem m_gui_mouse_system;

        public GUIEditor(GUIEditorContext context)
        {
            m_csharp_output_folder = context.csharp_output_folder;
            m_xml_data_folder = context.xml_data_folder;
            // m_assemblies has to be set before createGUIWorld, which passes it to
            // GUIBaseClassSystem. The world in turn has to exist before the editor context is
            // pointed at it.
            m_assemblies = context.assemblies;

            createGUIWorld();

            /// editor
            m_editor_context = new EntityEditor.EntityEditor.EditorContext();
            m_editor_context.world_to_inspect = m_gui_world;
            m_editor_context.parameter_inspector_factory = new ParameterInspectorGUIFactory();
 
            // Label shown for an entity in the inspector. The custom class name wins, then the
            // member name followed by the base class in brackets, then the base class alone, and
            // otherwise "???". For example, member "ok" with base class "UGUI_Button" shows as "ok
            // (Button)".
            m_editor_context.get_entity_text = (Entity e) => 
            {
                if (e.getId() == 0)
                {
                    return "ROOT";
                }

                string class_name = null;
                if (e.getComponent<GUICustomClassNameComponent>() != null)
                {
                    class_name = e.getComponent<GUICustomClassNameComponent>().custom_class_name;
                }

                string member_name = null;
                if (e.getComponent<GUIMemberIdentifier>() != null)
                {
                    member_name = e.getComponent<GUIMemberIdentifier>().identifier;
                }

                string base_class_name = null;
                if (e.getComponent<GUIBaseClassComponent>() != null)
                {
                    base_class_name = e.getComponent<GUIBaseClassComponent>().base_class_name;
                }

                if (!String.IsNullOrEmpty(class_name))
                {
                    return class_name;
                }

                if (!String.IsNullOrEmpty(member_name))
                {
                    return member_name + (!String.IsNullOrEmpty(base_class_name) ? (" (" + base_class_name.Replace("UGUI_", String.Empty) + ")") : String.Empty);
                }

                if (!String.IsNullOrEmpty(base_class_name))
                {
                    return base_class_name;
                }

                return "???";
            };

            // Component types the inspector offers. Saving, loading and DeepCopy carry only the
            // fields declared in GUIEntitySerialized, so a type added here also needs a field
            // there and lines in readEntity and writeToEntity.
            m_editor_context.components_types = new Type[]
            {
                typeof(GUIParentComponent),
                typeof(GUIBaseClassComponent),
                typeof(GUIMemberIdentifier),
                typeof(GUICustomClassNameComponent),
                typeof(GUIPositionComponent),
                typeof(GUISizeComponent),
                typeof(ComponentGUIRotation),
                typeof(GUIRelativeLayoutRuleComponent),
                typeof(GUIBoxLayoutWeightComponent),
                typeof(GUIFirstDecorationComponent),
                typeof(GUISecondDecorationComponent),
                typeof(GUIThirdDecorationComponent),
                typeof(GUIFourthDecorationComponent),
                typeof(GUIFifthDecorationComponent),
                typeof(GUISixthDecorationComponent),
                typeof(GUISeventhDecorationComponent),
                typeof(GUITextComponent),
                typeof(GUILocalizedTextComponent),
                typeof(ComponentLHFont),
                typeof(GUIFontShapeComponent),
                typeof(GUIFontColorComponent),
                typeof(GUIZetOrderComponent),
                typeof(GUIPaddingComponent),
                typeof(GUIEventHandler),
                typeof(GUIIconDataComponent),
                typeof(GUIShowBox),
                typeof(GUIProgressBarComponent),
                typeof(GUIBoxLayoutComponent),
                typeof(ComponentGUIScrollView), 
                typeof(ComponentGUIFollowSize),
                typeof(ComponentGUITooltip),
                typeof(ComponentGUIAnimatedIcon),
            };

            // Each callback returns whether the editor may go ahead. Delete and click refuse the
            // root; create adds default components.
            m_editor_context.callback_on_delete_entity = new EntityEditor.EntityEditor.OnEntityAction(onDeleteEntity);
            m_editor_context.callback_on_create_entity = new EntityEditor.EntityEditor.OnEntityAction(onCreateEntity);
            m_editor_context.callback_on_click_entity = new EntityEditor.EntityEditor.OnEntityAction(onClickEntity);
            // DeepCopy is a per-entity button that fills m_deep_copy. DeepPaste is a list button
            // that recreates whatever was copied last.
            m_editor_context.custom_entity_buttons.Add(
                new EntityEditor.EntityEditor.EditorContext.EntityButton()
                {
                    text = "DeepCopy",
                    callback_on_click_button = new EntityEditor.EntityEditor.OnEntityAction(onClickDeepCopy)
                }
            );
            m_editor_context.custom_list_buttons.Add(
                new EntityEditor.EntityEditor.EditorContext.EntityButton()
                {
                    text = "DeepPaste",
                    callback_on_click_button = new EntityEditor.EntityEditor.OnEntityAction(onClickDeepPaste)
                }
            );

            m_entity_editor = new EntityEditor.EntityEditor(m_editor_context);
            /// editor

            /// controller
            m_editor_controller = new GUIEditorController(this);
            m_editor_controller.zet_order = 10000;
            /// controller

            /// prefabs
            m_prefabs = new GUIPrefabsControler(Path.Combine(m_xml_data_folder, "prefabs"), this);
            /// prefabs

            UGUI_Manager.instance.getDesktop().addChild(m_editor_controller);
        }

        /// <summary>
        /// XML strings from the last deep copy: the chosen entity first, then each child's subtree
        /// in world enumeration order. The buffer is kept until the next DeepCopy, so one copy can
        /// be pasted many times.
        /// </summary>
        private List<String> m_deep_copy = new List<string>();

        /// <summary>
        /// Recreates the copied subtree as new entities with fresh ids. A parent is always
        /// serialized before its children, so its new id is already mapped when a child is pasted,
        /// and the child's link is redirected to the copy. The top entity's parent was not copied,
        /// so it is set to 0, the root. For example, copied ids 5 and 7, where 7 is a child of 5,
        /// pasted as 12 and 13 give 13 the parent 12.
        /// </summary>
        private bool onClickDeepPaste(Entity e)
        {
            Dictionary<int, int> old_new_entities = new Dictionary<int, int>();
            foreach (string serialized_transfer_object in m_deep_copy)
            {
                GUIEntitySerialized transfer_entity = GUIEntitySerialized.deserializeFromString(serialized_transfer_object);

                Entity new_entity = m_gui_world.createEntity();
                transfer_entity.writeToEntity(new_entity);
                // Dictionary.Add throws if the same old id appears twice in the buffer.
                old_new_entities.Add(transfer_entity.entity_id, new_entity.getId());

                GUIParentComponent parent_component = new_entity.getComponent<GUIParentComponent>();
                if (parent_component != null)
                {
                    int new_parent_id;
                    if (old_new_entities.TryGetValue(parent_component.parent_entity_id, out new_parent_id))
                    {
                        parent_component.parent_entity_id = new_parent_id;
                        parent_component.valueUpdated();
                    }
                    else
                    {
                        parent_component.parent_entity_id = 0;
                        parent_component.valueUpdated();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The buffer is cleared first, so a refused copy leaves nothing to paste. The click
        /// callback doubles as a guard, which stops the root from being copied.
        /// </summary>
        private bool onClickDeepCopy(Entity e)
        {
            m_deep_copy.Clear();

            if (m_editor_context.callback_on_click_entity != null &&
                  !m_editor_context.callback_on_click_entity(e))
            {
                return false;
            }

            deepCopyEntitySerialization(e, m_deep_copy);

            return true;
        }

        /// <summary>
        /// Depth-first walk: serializes e, then scans the whole world for entities whose parent id
        /// equals e's id and recurses into each. Every visited node therefore costs one full pass
        /// over the world.
        /// </summary>
        private void deepCopyEntitySerialization(Entity e, List<string> deep_copy)
        {
            GUIEntitySerialized transfer_component = new GUIEntitySerialized();
            transfer_component.readEntity(e);
            deep_copy.Add(GUIEntitySerialized.serializeToString(transfer_component));

            foreach (Entity child in m_gui_world)
            {
                GUIParentComponent parent_component = child.getComponent<GUIParentComponent>();

                if (parent_component != null && parent_component.parent_entity_id == e.getId())
                {
                    deepCopyEntitySerialization(child, deep_copy);
                }
            }
        }

        /// <summary>
        /// Snapshots every entity, the root included, into one SerializedEntityWorld and writes it
        /// as XML. A name without an extension gets .xml, so "menu" is written to "menu.xml"; any
        /// other extension is kept.
        /// </summary>
        public void serializeWorld(string file_name)
        {
            SerializedEntityWorld new_world = new SerializedEntityWorld();
            new_world.entity_list = new List<GUIEntitySerialized>();
            foreach (Entity entity in m_gui_world)
            {
                GUIEntitySerialized serialized_object = new GUIEntitySerialized();
                serialized_object.readEntity(entity);
                new_world.entity_list.Add(serialized_object);
            }

            /// enough serialization rock'n'roll
            /// time to write the file
            System.Xml.Serialization.XmlSerializer small_serializer = new System.Xml.Serialization.XmlSerializer(typeof(SerializedEntityWorld));
            String name = file_name;
            if (!Path.HasExtension(name))
            {
                name = Path.ChangeExtension(name, "xml");
            }
            // StreamWriter creates the file or overwrites an existing one.
            TextWriter writer = new StreamWriter(name);
            small_serializer.Serialize(writer, new_world);
            writer.Close();
        }

        /// <summary>
        /// Disposes the world, builds a fresh one with a new root entity, and points the inspector
        /// at it.
        /// </summary>
        public void clearWorld()
        {
            m_gui_world.dispose();
            createGUIWorld();
            m_entity_editor.reboot(m_gui_world);
        }

        /// <summary>
        /// The file is read before anything is cleared. If it cannot be opened or parsed, the error
        /// is logged and the current layout stays as it was.
        /// </summary>
        public void deserializeWorld(string file_name)
        {
            SerializedEntityWorld new_world = null;
            try
            {
                System.IO.TextReader reader = new System.IO.StreamReader(file_name);
                System.Xml.XmlReaderSettings reader_settings = new System.Xml.XmlReaderSettings();
                // DTD processing is prohibited and no XmlResolver is set, so reading fetches no
                // external resources.
                reader_settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                reader_settings.XmlResolver = null;
                System.Xml.XmlReader xml_reader = System.Xml.XmlReader.Create(reader, reader_settings);
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SerializedEntityWorld));
                new_world = (SerializedEntityWorld)serializer.Deserialize(xml_reader);
                reader.Close();

            }
            catch(Exception e)
            {
                UnityEngine.Debug.Log("Couldnt deserialize world because " + e);
            }
            
            if (new_world == null)
            {
                return;
            }

            // Only a layout that was read successfully replaces the world.
            clearWorld();

            /// adding entities
            foreach (GUIEntitySerialized serialized_entity in new_world.entity_list)
            {
                // The stored root is skipped because clearWorld already created a root bound to
                // the desktop.
                if (serialized_entity.entity_id == 0)
                {
                    continue; ///ignore the root
                }
                Entity deserialized_entity = null;
                // Creates and discards entities until the world hands out the stored id. Each
                // entity thus gets back the id that the parent_entity_id values in the file refer
                // to.
                while (true)
                {
                    deserialized_entity = m_gui_world.createEntity();

                    if (deserialized_entity.getId() == serialized_entity.entity_id)
                    {
                        break;
                    }
                    m_gui_world.removeEntity(deserialized_entity);
                }
                serialized_entity.writeToEntity(deserialized_entity);
            }
        }

        /// <summary>
        /// Writes the code GUICodeGenerator produces for e within this world. A write failure is
        /// logged as a warning rather than thrown.
        /// </summary>
        public void generateCode(EntitySystem.Entity e, string file_name)
        {
            GUICodeGenerator code_generator = new GUICodeGenerator();

            try
            {
                File.WriteAllText(file_name, code_generator.generateCode(e, m_gui_world));
            }
            catch (Exception exc)
            {
                UnityEngine.Debug.LogWarning("Couldnt write code " + exc.ToString());
            }
        }

        /// <summary>
        /// Writes one file per entity that has a custom class name, named after that class, under
        /// GUI_Schemas\src relative to the working directory. With to_visual the same code also
        /// goes into m_csharp_output_folder. Entities without the component are skipped.
        /// </summary>
        public void generateCodeForAll(bool to_visual = false)
        {
            Debug.Log("Writing code");
            foreach (Entity entity in m_gui_world)
            {
                GUICustomClassNameComponent name_component = entity.getComponent<GUICustomClassNameComponent>();
                if (name_component == null)
                {
                    continue;
                }

                string file_name = "GUI_Schemas\\src\\" + name_component.custom_class_name + ".cs";

                Debug.Log("Written code to " + file_name);
                generateCode(entity, file_name);

                if(to_visual)
                {
                    file_name = Path.Combine(m_csharp_output_folder, name_component.custom_class_name + ".cs");
                    generateCode(entity, file_name);
                }
            }
        }

        /// <summary>
        /// With Shift held, pressing C copies the highlighted entity's serialized text to the
        /// clipboard, and pressing V pastes the clipboard as a new entity if it is not empty. M
        /// toggles the parent system. GetKeyDown fires once per press, so a held key does not
        /// repeat the action. The world updates last, so it sees the shortcuts' effects in the same
        /// frame.
        /// </summary>
        public void update()
        {
            if(Input.GetKey(KeyCode.LeftShift) &&
                Input.GetKeyDown(KeyCode.C) && m_gui_mouse_system.m_current_highlighted != null)
            {
                Clipboard.Text = m_gui_world.serializeEntity(m_gui_mouse_system.m_current_highlighted);
            }

            if (Input.GetKey(KeyCode.LeftShift) &&
                Input.GetKeyDown(KeyCode.V) && !String.IsNullOrEmpty(Clipboard.Text))
            {
                m_gui_world.deserializeNewEntity(Clipboard.Text);
            }

            if (Input.GetKeyDown(KeyCode.M))
            {
                m_parent_system.enabled = !m_parent_system.enabled;
            }

            m_gui_world.update();
        }

        /// <summary>
        /// Builds a new world, registers its systems and keeps the mouse and parent systems in
        /// fields for update and the toolbar. It then creates the root entity. The mouse system
        /// starts enabled, and each decoration slot type gets its own GUIDecorationSystem.
        /// </summary>
        private void createGUIWorld()
        {
            m_gui_world = new EntityWorld();

            m_gui_world.addSystem(new GUIBaseClassSystem(m_assemblies));
            m_gui_world.addSystem(new GUISetPositionSystem());
            m_gui_world.addSystem(new SystemGUIRotation());
            m_gui_world.addSystem(new GUIPositionSystem());
             m_gui_world.addSystem(new GUIShowBoxSystem());
            m_gui_world.addSystem(new GUISizeSystem());
            m_gui_world.addSystem(m_gui_mouse_system = new GUIMouseSystem());
            m_gui_mouse_system.enabled = true;
            m_gui_world.addSystem(new GUIHighlighterSystem());
            m_gui_world.addSystem(new GUITextSystem());
            m_gui_world.addSystem(new SystemGUILocalizedText());
            m_gui_world.addSystem(new GUIFontShapeSystem());
            m_gui_world.addSystem(new GUIFontColorSystem());
            m_gui_world.addSystem(new SystemLHFont());
            m_gui_world.addSystem(m_parent_system = new GUIParentSystem());
            m_gui_world.addSystem(new RelativeLayoutSystem());
            m_gui_world.addSystem(new BoxLayoutWeightsSystem());
            m_gui_world.addSystem(new GUIDecorationSystem<GUIFirstDecorationComponent>());
            m_gui_world.addSystem(new GUIDecorationSystem<GUISecondDecorationComponent>());
            m_gui_world.addSystem(new GUIDecorationSystem<GUIThirdDecorationComponent>());
            m_gui_world.addSystem(new GUIDecorationSystem<GUIFourthDecorationComponent>());
            m_gui_world.addSystem(new GUIDecorationSystem<GUIFifthDecorationComponent>());
            m_gui_world.addSystem(new GUIDecorationSystem<GUISixthDecorationComponent>());
            m_gui_world.addSystem(new GUIDecorationSystem<GUISeventhDecorationComponent>());
            m_gui_world.addSystem(new GUIZetOrderSystem());
            m_gui_world.addSystem(new GUIPaddingSystem());
            m_gui_world.addSystem(new GUIIconDataSystem());
            m_gui_world.addSystem(new GUIProgressBarSystem());
            m_gui_world.addSystem(new BoxLayoutSystem());
            m_gui_world.addSystem(new SystemGUIScrollView());
            m_gui_world.addSystem(new SystemGUIFollowSize());
            m_gui_world.addSystem(new SystemGUITooltips());
            m_gui_world.addSystem(new SystemGUIAnimatedIcon());

            createDesktop();
        }    

        /// <summary>
        /// The first entity of each new world wraps the layout manager's desktop as its
        /// GUIComponent.
        /// </summary>
        private void createDesktop()
        {
            Entity editor_root = m_gui_world.createEntity();
            editor_root.addComponent<GUIComponent>(
                    new GUIComponent()
                    {
                        component =  UGUI_Manager.layout_manager.getDesktop(),
                    }
                );
        }

        /// editor context callbacks
        private bool onDeleteEntity(Entity e)
        {
            // Returning false blocks the delete.
            if (e.getId() == 0) ///root
            {
                return false;
            }

            return true;
        }
        /// editor context callbacks
        private bool onCreateEntity(Entity e)
        {
            // New entities start with default base class and parent components.
            e.addComponent<GUIBaseClassComponent>(new GUIBaseClassComponent());
            e.addComponent<GUIParentComponent>(new GUIParentComponent());
            return true;
        }
        private bool onClickEntity(Entity e)
        {
            // Refusing clicks on the root also makes onClickDeepCopy refuse it.
            if (e.getId() == 0) ///root
            {
                return false;
            }

            return true;
        }
    }
}
