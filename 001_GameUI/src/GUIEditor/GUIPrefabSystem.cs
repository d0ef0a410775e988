/*
 * Stores GUI entities as named prefabs, and provides the two dialogs for exporting an entity to a
 * prefab and importing one. A GUIPrefab keeps its entity as XML text and deserializes a fresh
 * GUIEntitySerialized from it each time it is written to an entity, so repeated imports never
 * share one object. The export dialog lists every entity in the editor's GUI world by id. The
 * import dialog lists prefabs by name and passes the class, member and parent text on to
 * GUIPrefabsControler.
 */
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using EntitySystem;

using UnityEngine;
using UGUI;
using SimpleGraphics;
using EntityEditor;


namespace GUIEditor
{
	public class GUIPrefab
	{
		public GUIEntitySerialized m_serialized_entity;
		
		public string m_prefab_name;
		
		private string m_prefab_xml = string.Empty;
		
		public GUIPrefab()
		{
		}
		/// <summary>
		/// Parent, custom name and member identifier are cleared before serializing, so the prefab
		/// is not tied to where its source entity sat.
		/// </summary>
		public GUIPrefab(Entity prefab_entity, string prefab_name)
		{
			m_prefab_name = prefab_name;
			
			GUIEntitySerialized serialized_entity = new GUIEntitySerialized();
			serialized_entity.readEntity(prefab_entity);
			serialized_entity.parent = null;
			serialized_entity.custom_name = null;
			serialized_entity.member_identifier = null;
			
			createXml(serialized_entity);
			
			m_serialized_entity = getFromXml();
		}
		
		private void createXml(GUIEntitySerialized serialized_entity)
		{
			XmlSerializer x = new XmlSerializer(typeof(GUIEntitySerialized));
			StringWriter converter = new StringWriter();				
			x.Serialize(converter, serialized_entity);
			m_prefab_xml = converter.ToString();
		}

		private GUIEntitySerialized getFromXml()
		{
			// A prefab with no XML yet, such as one filled by XmlSerializer (which sets only
			// public members), first has its XML produced from m_serialized_entity.
			if(m_prefab_xml == string.Empty)
				createXml(m_serialized_entity);
			
			XmlSerializer x = new XmlSerializer(typeof(GUIEntitySerialized));
			StringReader converter = new StringReader(m_prefab_xml);
			GUIEntitySerialized  prefab = (GUIEntitySerialized)x.Deserialize(converter);
			return prefab;
		}
		
		public void writeToEntity(Entity e)
		{
			GUIEntitySerialized es = getFromXml();
			es.writeToEntity(e);
		}
	}
	
	public class SerializedPrefabs
	{
		
		public List<GUIPrefab> m_prefabs = new List<GUIPrefab>();
		
		public SerializedPrefabs()
		{
		}
	}
	
	
	public class GUIExportPrefabContorler : GUIPrefabAddView
	{
		private GUIPrefabsControler m_prefabs;
		
		public GUIExportPrefabContorler(GUIPrefabsControler prefabs)
		{
			m_prefabs = prefabs;
			UGUI_Manager.layout_manager.addWindow(this);
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			foreach(Entity e in m_prefabs.m_gui_editor.m_gui_world)
			{
				// The dropdown value is the entity id, which onClickOk passes straight to
				// exportPrefab.
				m_dropdown.addEnum(e.getId(), "Entity_" + e.getId());
			}
		}
		
		protected override void onClickClose(UGUI_Event ugui_event)
		{
			UGUI_Manager.layout_manager.removeWindow(this);
		}
		protected override void onClickOk(UGUI_Event ugui_event)
		{
			int id = m_dropdown.enum_value;
			m_prefabs.exportPrefab(m_prefab_name_text_area.text, id);
			UGUI_Manager.layout_manager.removeWindow(this);
		}
	}
	
	
	public class GUIImportPrefabControler : GUIPrefabsView
	{
		private GUIPrefabsControler m_prefabs;
		/// <summary>
		/// Maps each dropdown index back to its prefab name, because the dropdown stores integer
		/// values.
		/// </summary>
		SortedDictionary<int, string> m_prefabs_by_id = new SortedDictionary<int, string>();
		
		public GUIImportPrefabControler(GUIPrefabsControler prefabs)
		{
			m_prefabs = prefabs;
			UGUI_Manager.layout_manager.addWindow(this);
		}
		
		public override void createChildren()
		{
			base.createChildren();

			int i = 0;
			foreach(KeyValuePair<string, GUIPrefab> kvp in m_prefabs.m_prefabs_by_name)
			{
				// Indices follow the enumeration order of m_prefabs_by_name and start at 0.
				m_dropdown.addEnum(i, kvp.Key);
				m_prefabs_by_id.Add(i, kvp.Key);
				i++;
			}
		}
		
		protected override void onClickClose(UGUI_Event ugui_event)
		{
			UGUI_Manager.layout_manager.removeWindow(this);
		}
		protected override void onClickOk(UGUI_Event ugui_event)
		{
			m_prefabs.importPrefab(m_prefabs_by_id[m_dropdown.enum_value],
			                       m_class_name_text.text,
			                       m_member_name_text_area.text,
			                       m_parent_text_area.text);
			UGUI_Manager.layout_manager.removeWindow(this);
		}
	}
}
