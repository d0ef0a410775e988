/*
 * Keeps a name-sorted set of GUIPrefab objects loaded from XML files in one folder, and moves
 * prefabs between that set and the editor's GUI entity world. Construction loads the .xml files
 * that deserialize. exportPrefab snapshots an entity into a new prefab, lists it by name and
 * writes it to a file named after the prefab. importPrefab creates a fresh entity from a named
 * prefab, adding optional class, member and parent components.
 */
namespace GUIEditor
{
    using EntitySystem;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using UnityEngine;

    public class GUIPrefabsControler
    {
        private XmlSerializer m_serializer = new XmlSerializer (typeof(GUIPrefab));

        internal GUIEditor m_gui_editor;

        internal SortedDictionary <string, GUIPrefab> m_prefabs_by_name = new SortedDictionary <string,
            GUIPrefab> ();

        private string m_prefab_folder = string.Empty;

        public GUIPrefabsControler (string prefab_folder, GUIEditor gui_editor)
        {
            m_gui_editor = gui_editor;

            m_prefab_folder = prefab_folder;

            loadPrefabs (m_prefab_folder);
        }

        public void openImportPrefabWindow ()
        {
            new GUIImportPrefabControler (this);
        }

        internal void importPrefab (string name, string class_name, string member_name, string parent_id)
        {
            // The name must already be a key in m_prefabs_by_name; otherwise the indexer throws
            // KeyNotFoundException.
            GUIPrefab prefab = m_prefabs_by_name [name];

            Entity entity = m_gui_editor.m_gui_world.createEntity ();

            prefab.writeToEntity (entity);

            // An empty class or member name means that component is not attached.
            if (class_name != string.Empty)
            {
                entity.addComponent <GUICustomClassNameComponent> (new GUICustomClassNameComponent () {
                    custom_class_name = class_name
                });
            }

            if (member_name != string.Empty)
            {
                entity.addComponent <GUIMemberIdentifier> (new GUIMemberIdentifier () {
                    identifier = member_name
                });
            }

            int parent_entity_id;

            // The parent id arrives as text. A value int.TryParse rejects, such as an empty string
            // or "abc", leaves the entity without a parent component, while "12" links it to
            // entity 12.
            if (int.TryParse (parent_id, out parent_entity_id))
            {
                entity.addComponent <GUIParentComponent> (new GUIParentComponent () {
                    parent_entity_id = parent_entity_id
                });
            }
        }

        public void capturePrefab ()
        {
            new GUIExportPrefabContorler (this);
        }

        internal void exportPrefab (string name, int entity_id)
        {
            // Empty names and names already listed are rejected with a warning, so an existing
            // entry is never replaced.
            if (name == string.Empty)
            {
                Debug.LogWarning ("You cannot add prefab with empty name");
                return;
            }

            if (m_prefabs_by_name.ContainsKey (name))
            {
                Debug.LogWarning ("Prefab with \"" + name + "\" already exists");

                return;
            }

            Entity e = m_gui_editor.m_gui_world.getEntityById (entity_id);

            GUIPrefab prefab = new GUIPrefab (e, name);

            m_prefabs_by_name.Add (name, prefab);

            // The entry is added before the write, so if File.WriteAllText throws, the prefab
            // stays listed in memory but has no file.
            savePrefab (Path.Combine (m_prefab_folder, name), prefab);

            Debug.Log ("Adding prefab " + name + " id " + entity_id);
        }

        private void savePrefab (string filename, GUIPrefab prefab)
        {
            StringWriter writer = new StringWriter ();

            m_serializer.Serialize (writer, prefab);

            string file_path = filename + ".xml";

            File.WriteAllText (file_path, writer.ToString ());
        }

        private void loadPrefabs (string folder)
        {
            // Loaded prefabs are keyed by the m_prefab_name stored in the XML, not by file name;
            // two files with the same stored name make Add throw.
            string[] prefab_files = Utils.directoryGetFiles (folder, "*.xml", false);

            foreach (var prefab_file in prefab_files)
            {
                GUIPrefab prefab = loadPrefab (prefab_file);

                if (prefab != null)
                {
                    m_prefabs_by_name.Add (prefab.m_prefab_name, prefab);
                }
            }
        }

        private GUIPrefab loadPrefab (string file_name)
        {
            GUIPrefab prefab = null;

            try

            {
                object obj;

                StreamReader reader = new StreamReader (file_name);

                XmlReaderSettings settings = new XmlReaderSettings ();

                // A null XmlResolver stops the reader from resolving external resources referenced
                // in the XML.
                settings.XmlResolver = null;

                XmlReader xml_reader = XmlReader.Create (reader, settings);

                obj = m_serializer.Deserialize (xml_reader);

                reader.Close ();

                prefab = (GUIPrefab) obj;
            }
            catch (Exception)
            {}

            // Any read or parse failure leaves prefab null, and loadPrefabs skips null results.
            return prefab;
        }
    }
}
