/*
 * A toolbar that turns the button clicks of its GUIEditorView base into calls on the owning
 * GUIEditor: clear, code generation, load, save, mouse picking and prefab actions. Load and save
 * open a file dialog rooted at the editor's XML folder. Their callbacks prefix the chosen name
 * with GUI_Schemas\ before reading or writing.
 */
using System;
using UGUI;
using UnityEngine;
using EntitySystem;
using SimpleGraphics;

namespace GUIEditor
{
    public class GUIEditorController : GUIEditorView
    {
        private GUIEditor m_gui_editor;
        public GUIEditorController(GUIEditor gui_editor)
        {
            m_gui_editor = gui_editor;
        }

        protected override void onClickClear(UGUI_Event ugui_event)
        {
            m_gui_editor.clearWorld();
            Debug.Log("On click clear");
        }

        protected override void onClickGenerate(UGUI_Event ugui_event)
        {
            m_gui_editor.generateCodeForAll(false);
            Debug.Log("On click generate");
        }

        /// <summary>
        /// Same as Generate, but also writes each class into the editor's C# output folder.
        /// </summary>
        protected override void onClickGenerateVS(UGUI_Event ugui_event)
        {
            m_gui_editor.generateCodeForAll(true);
        }

        protected override void onClickLoad(UGUI_Event ugui_event)
        {
            Debug.Log("m_gui_editor.m_xml_data_folder: " + m_gui_editor.m_xml_data_folder);
 
            new GetLoadFilenameControler(m_gui_editor.m_xml_data_folder, "*.xml", 
                delegate(String s)
                {
                    m_gui_editor.deserializeWorld("GUI_Schemas\\" + s);
                }
                );

            Debug.Log("On click load");
        }

        protected override void onClickSave(UGUI_Event ugui_event)
        {
            String suggested_filename = findSuggestedName();

            new GetSaveFilenameControler(m_gui_editor.m_xml_data_folder, "*.xml", suggested_filename,
                delegate(String s)
                {
                    m_gui_editor.serializeWorld("GUI_Schemas\\" + s);
                }
                );

            Debug.Log("On click save");
        }

        /// <summary>
        /// Flips mouse picking and sets the button label to the new state.
        /// </summary>
        protected override void onClickMouse(UGUI_Event ugui_event)
        {
            m_gui_editor.m_gui_mouse_system.enabled = !m_gui_editor.m_gui_mouse_system.enabled;
            m_mouse_button.text = (m_gui_editor.m_gui_mouse_system.enabled ? "Mouse On" : "Mouse Off");
        }

        protected override void onClickAddPrefab(UGUI_Event ugui_event)
        {
            m_gui_editor.m_prefabs.capturePrefab();
        }

        protected override void onClickCreatePrefab(UGUI_Event ugui_event)
        {
            m_gui_editor.m_prefabs.openImportPrefabWindow();
        }

        /// <summary>
        /// Suggests, as the default save name, the custom class name of the first entity in
        /// m_entities order that has one. Null entries are skipped, and an empty string is returned
        /// when no entity has the component.
        /// </summary>
        private String findSuggestedName()
        {
            String result = String.Empty;
            foreach(Entity e in m_gui_editor.m_gui_world.m_entities)
            {
                if(e == null || e.getComponent<GUICustomClassNameComponent>() == null)
                {
                    continue;
                }

                result = e.getComponent<GUICustomClassNameComponent>().custom_class_name;
                break;
            }
            return result;
        }

    }
}
