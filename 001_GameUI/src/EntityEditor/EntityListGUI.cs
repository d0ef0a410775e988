using System;
using System.Collections.Generic;
using EntitySystem;
using UnityEngine;
using UGUI;

namespace EntityEditor
{
	/// <summary>
	/// Window listing the entities of the inspected world, one row each: its text (a click on it
	/// opens its inspector when the context allows), the context's entity buttons and a delete
	/// button. Above the rows stand a create button and the context's list buttons.
	/// </summary>
	public class EntityListGUI : UGUI_DraggableWidget
	{
		public delegate string GetEntityText(Entity e);

		private EntityEditor.EditorContext m_context;
		private UGUI_HBox m_list_buttons;
		private UGUI_ScrollView m_scroll_view;
		private Dictionary<int, UGUI_Button> m_entity_labels = new Dictionary<int, UGUI_Button>();

		public EntityListGUI(EntityEditor.EditorContext context)
		{
			m_context = context;
			min_height = 50.0f;
			min_width = 200.0f;
			width = 350.0f;
			height = 500.0f;
			show_box = true;
			zet_order = (int)EntityEditor.EGUILayers.eMainLayer;
			m_name = "entityList";
			title = "entities";

			UGUI_Manager.layout_manager.getDesktop().addChild(this);
			UGUI_Manager.layout_manager.getDesktop().addRule(this,
				new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eRight,
					h_param = -10.0f, v_rule = EPositioning.eTop, v_param = 10.0f });
		}

		public override void createChildren()
		{
			base.createChildren();

			m_list_buttons = new UGUI_HBox() { width_mode = ESizeMode.eWrap, height_mode = ESizeMode.eWrap, gaps = 4.0f };
			getClientArea().addChild(m_list_buttons);

			UGUI_Button create = new UGUI_EditorActionButton() { text = "create" };
			create.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { createEntity(); });
			m_list_buttons.addChild(create);

			foreach (EntityEditor.EditorContext.EntityButton button in m_context.custom_list_buttons)
			{
				EntityEditor.EditorContext.EntityButton b = button;
				UGUI_Button list_button = new UGUI_EditorActionButton() { text = b.text };
				list_button.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { b.callback_on_click_button(null); });
				m_list_buttons.addChild(list_button);
			}

			m_scroll_view = new UGUI_ScrollView() { percent_width = 100.0f, percent_height = 100.0f };
			getClientArea().addChild(m_scroll_view);
		}

		public void dispose()
		{
			UGUI_Manager.layout_manager.removeWindow(this);
		}

		/// <summary>
		/// Rebuilds the rows, one per entity, in the order of their ids.
		/// </summary>
		public void rebuild(IEnumerable<Entity> entities)
		{
			UGUI_VBox rows = m_scroll_view.getClientArea();
			rows.clearChildren();
			m_entity_labels.Clear();

			foreach (Entity entity in entities)
			{
				Entity e = entity;
				UGUI_HBox row = new UGUI_HBox() { width_mode = ESizeMode.eWrap, height_mode = ESizeMode.eWrap, gaps = 4.0f };
				rows.addChild(row);
				rows.addWeight(row, e.getId());

				UGUI_Button label = new UGUI_EditorActionButton() { text = entityText(e) };
				label.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { clickEntity(e); });
				row.addChild(label);
				m_entity_labels[e.getId()] = label;

				foreach (EntityEditor.EditorContext.EntityButton button in m_context.custom_entity_buttons)
				{
					EntityEditor.EditorContext.EntityButton b = button;
					UGUI_Button entity_button = new UGUI_EditorActionButton() { text = b.text };
					entity_button.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { b.callback_on_click_button(e); });
					row.addChild(entity_button);
				}

				UGUI_Button delete = new UGUI_EditorActionButton() { text = "delete" };
				delete.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { deleteEntity(e); });
				row.addChild(delete);
			}
		}

		/// <summary>
		/// Writes each row's text again; an entity's text follows its components.
		/// </summary>
		public void refreshTexts(IEnumerable<Entity> entities)
		{
			foreach (Entity e in entities)
			{
				UGUI_Button label;
				if (m_entity_labels.TryGetValue(e.getId(), out label))
				{
					label.text = entityText(e);
				}
			}
		}

		private string entityText(Entity e)
		{
			if (m_context.get_entity_text != null)
			{
				return m_context.get_entity_text(e);
			}
			return e.getId().ToString();
		}

		private void clickEntity(Entity e)
		{
			if (m_context.callback_on_click_entity != null && !m_context.callback_on_click_entity(e))
			{
				return;
			}
			if (e.getComponent<EntityInspectorComponent>() == null)
			{
				e.addComponent<EntityInspectorComponent>(new EntityInspectorComponent());
			}
		}

		private void deleteEntity(Entity e)
		{
			if (m_context.callback_on_delete_entity != null && !m_context.callback_on_delete_entity(e))
			{
				return;
			}
			e.destroy();
		}

		private void createEntity()
		{
			Entity e = m_context.world_to_inspect.createEntity();
			if (m_context.callback_on_create_entity != null && !m_context.callback_on_create_entity(e))
			{
				e.destroy();
			}
		}
	}
}
