using System;
using System.Collections.Generic;
using EntitySystem;
using UnityEngine;
using UGUI;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	/// <summary>
	/// Opens an inspector window for each entity marked with EntityInspectorComponent and closes
	/// it when the mark goes. A window shows one ComponentInspectorGUI per component of the
	/// entity, applies committed edits every update, reloads the rows when the entity changes
	/// elsewhere, and adds components through AddComponentWindow. Closing the window removes the
	/// mark.
	/// </summary>
	public class EntityInspectorSystem : EntitySystemBase
	{
		private class EntityInspectorGUI : UGUI_DraggableWidget
		{
			private EntityInspectorSystem m_system;
			private Entity m_entity;
			private UGUI_ScrollView m_scroll_view;
			private List<ComponentInspectorGUI> m_inspectors = new List<ComponentInspectorGUI>();
			private List<Component> m_shown_components = new List<Component>();

			public EntityInspectorGUI(EntityInspectorSystem system, Entity entity, Vector2 position)
			{
				m_system = system;
				m_entity = entity;
				min_height = 50.0f;
				min_width = 200.0f;
				width = 500.0f;
				height = 400.0f;
				show_box = true;
				zet_order = (int)EntityEditor.EGUILayers.eMainLayer + 10;
				show_button_close = true;
				m_callback_on_click_close = onClickClose;
				m_name = "entityInspector" + entity.getId();
				title = system.m_get_entity_text != null ? system.m_get_entity_text(entity) : entity.getId().ToString();

				UGUI_Manager.layout_manager.getDesktop().addChild(this);
				UGUI_Manager.layout_manager.getDesktop().addRule(this,
					new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eLeft,
						h_param = position.x, v_rule = EPositioning.eTop, v_param = position.y });
			}

			public override void createChildren()
			{
				base.createChildren();

				UGUI_Button add = new UGUI_EditorActionButton() { text = "add component" };
				add.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { onClickAdd(); });
				getClientArea().addChild(add);

				m_scroll_view = new UGUI_ScrollView() { percent_width = 100.0f, percent_height = 100.0f };
				getClientArea().addChild(m_scroll_view);

				rebuild();
			}

			/// <summary>
			/// Builds one inspector per component of the entity, in the order of their indices.
			/// </summary>
			public void rebuild()
			{
				UGUI_VBox client = m_scroll_view.getClientArea();
				client.clearChildren();
				m_inspectors.Clear();
				m_shown_components.Clear();

				foreach (Component c in m_entity.getSortedComponents().Values)
				{
					if (c is EntityInspectorComponent)
					{
						continue;
					}
					ComponentInspectorGUI inspector = new ComponentInspectorGUI(c, m_system.m_parameter_inspector_factory);
					client.addChild(inspector);
					m_inspectors.Add(inspector);
					m_shown_components.Add(c);
				}
			}

			/// <summary>
			/// The entity changed elsewhere: the rows are rebuilt when its components changed,
			/// otherwise reloaded from the components.
			/// </summary>
			public void changed()
			{
				List<Component> current = new List<Component>();
				foreach (Component c in m_entity.getSortedComponents().Values)
				{
					if (!(c is EntityInspectorComponent))
					{
						current.Add(c);
					}
				}
				bool same = current.Count == m_shown_components.Count;
				for (int i = 0; same && i < current.Count; ++i)
				{
					same = current[i] == m_shown_components[i];
				}

				if (!same)
				{
					rebuild();
					return;
				}
				foreach (ComponentInspectorGUI inspector in m_inspectors)
				{
					inspector.changed();
				}
			}

			public void update()
			{
				foreach (ComponentInspectorGUI inspector in m_inspectors)
				{
					inspector.update();
				}
			}

			public void dispose()
			{
				foreach (ComponentInspectorGUI inspector in m_inspectors)
				{
					inspector.dispose();
				}
				m_inspectors.Clear();
				UGUI_Manager.layout_manager.removeWindow(this);
			}

			private void onClickAdd()
			{
				Entity e = m_entity;
				new AddComponentWindow((Component c) => {
						if (c != null && !e.isDisposed())
						{
							e.addComponent<Component>(c);
						}
					}, m_system.m_components_types, m_system.m_parameter_inspector_factory);
			}

			private void onClickClose()
			{
				m_entity.safeRemoveComponent<EntityInspectorComponent>();
			}
		}

		private Type[] m_components_types;
		private ParameterInspectorGUIFactory m_parameter_inspector_factory;
		private EntityListGUI.GetEntityText m_get_entity_text;
		private Dictionary<int, EntityInspectorGUI> m_windows = new Dictionary<int, EntityInspectorGUI>();

		public EntityInspectorSystem(Type[] components_types, ParameterInspectorGUIFactory parameter_inspector_factory,
			EntityListGUI.GetEntityText get_entity_text) : base(new Aspect(typeof(EntityInspectorComponent)))
		{
			m_components_types = components_types;
			m_parameter_inspector_factory = parameter_inspector_factory;
			m_get_entity_text = get_entity_text;
		}

		public override void dispose()
		{
			base.dispose();
			foreach (EntityInspectorGUI window in m_windows.Values)
			{
				window.dispose();
			}
			m_windows.Clear();
		}

		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
		{
			foreach (Entity e in removed)
			{
				closeWindow(e);
			}
			foreach (Entity e in added)
			{
				if (!m_windows.ContainsKey(e.getId()))
				{
					// Each new window opens a little lower and to the right of the last one.
					float offset = 20.0f * (m_windows.Count % 10);
					m_windows.Add(e.getId(), new EntityInspectorGUI(this, e, new Vector2(100.0f + offset, 100.0f + offset)));
				}
			}
			foreach (Entity e in changed)
			{
				EntityInspectorGUI window;
				if (m_windows.TryGetValue(e.getId(), out window))
				{
					window.changed();
				}
			}
			foreach (EntityInspectorGUI window in m_windows.Values)
			{
				window.update();
			}
		}

		private void closeWindow(Entity e)
		{
			if (e == null)
			{
				return;
			}
			EntityInspectorGUI window;
			if (m_windows.TryGetValue(e.getId(), out window))
			{
				m_windows.Remove(e.getId());
				window.dispose();
			}
		}
	}
}
