/*
 * Sets up the entity editor on a world: the context supplies the component types, inspector
 * factory, entity labels and callbacks. reboot adds an inspector system and a list system to the
 * given world. Without a world in the context, nothing is attached until reboot is called.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using UnityEngine;
using UGUI;

namespace EntityEditor
{
	public class EntityEditor
	{
		public delegate bool OnEntityAction(Entity e);
		public enum EGUILayers
		{
			eMainLayer = 10000,
		}
		
		public class EditorContext
		{
			public class EntityButton
			{
				public string text;
				public OnEntityAction callback_on_click_button;
			}
			
			public EntityWorld world_to_inspect;
			public Type[] components_types;
			public ParameterInspectorGUIFactory parameter_inspector_factory;
			public EntityListGUI.GetEntityText get_entity_text;
			public OnEntityAction callback_on_delete_entity;
			public OnEntityAction callback_on_create_entity; 
			public OnEntityAction callback_on_click_entity;
			
			/// <summary>
			/// Each button pairs its text with a callback that gets an Entity and returns a bool.
			/// </summary>
			public List<EntityButton> custom_entity_buttons = new List<EntityButton>();
			public List<EntityButton> custom_list_buttons = new List<EntityButton>();
		}
		
		public EntityEditor(EditorContext context)
		{
			m_components_types = context.components_types;
			m_parameter_inspector_factory = context.parameter_inspector_factory;
			m_get_entity_text = context.get_entity_text;
			
			m_world_to_inspect = context.world_to_inspect;
			m_editor_context = context;
			
			if(m_world_to_inspect != null)
			{
				reboot(m_world_to_inspect);
			}
		}
		
		public void reboot(EntityWorld world)
		{
			// The lambda reads m_get_entity_text at each call rather than capturing its current
			// value.
			m_inspector = new EntityInspectorSystem(m_components_types, m_parameter_inspector_factory,
			                                        (Entity e)=>{return m_get_entity_text(e);});
			
			m_list = new EntityListSystem(m_editor_context);
			
			// Each call adds fresh systems, so calling reboot twice on one world adds two pairs.
			world.addSystem(m_inspector);
			world.addSystem(m_list);
		}
		
		private EntityInspectorSystem m_inspector;
		private EntityListSystem m_list;
		private EditorContext m_editor_context;
		private Type[] m_components_types;
		private ParameterInspectorGUIFactory m_parameter_inspector_factory;
		private EntityListGUI.GetEntityText m_get_entity_text;
		private EntityWorld m_world_to_inspect;
	}
}
