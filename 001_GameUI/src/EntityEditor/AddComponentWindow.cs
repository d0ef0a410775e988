/*
 * Draggable window for building a new component: a dropdown lists the given component types, and
 * choosing one creates an instance with its parameterless constructor and shows an inspector for
 * its fields. Commit hands that instance to the callback. Closing and committing both run
 * destroyMe, which first pushes pending inspector edits into the component. Each window opens
 * where the last one was closed, since the position is kept in a static field.
 */
using System;
using UnityEngine;
using EntitySystem;
using UGUI;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	public class AddComponentWindow : UGUI_DraggableWidget
	{
		public delegate void createdComponent(Component c);
		
		public AddComponentWindow(createdComponent callback, Type[] components_types, ParameterInspectorGUIFactory parameter_inspector_factory)
		{
			m_components_types = components_types;
			m_parameter_inspector_factory = parameter_inspector_factory;
			m_callback = callback;
			min_height = 50.0f;
			min_width = 200.0f;
			width = 500.0f;
			height = 300.0f;
			show_box = true;
			zet_order = 10030;
			show_button_close = true;
			m_callback_on_click_close = onClickClose;
			m_name = "addComponent";
			title = "addComponent";
			
			UGUI_Manager.layout_manager.getDesktop().addChild(this);
			UGUI_Manager.layout_manager.getDesktop().addRule(this,
				new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eLeft,
					h_param = m_current_position.x, v_rule = EPositioning.eTop,
					v_param = m_current_position.y});
		}

		/// <summary>
		/// Shared by all instances: saved in dispose and used as the left and top offsets for the
		/// next window.
		/// </summary>
		private static Vector2 m_current_position = new Vector2(100.0f, 100.0f);

		public void dispose()
		{
			m_current_position = new Vector2(x, y);
			Debug.Log("Removing entity inspector GUI");
			UGUI_Manager.layout_manager.removeWindow(this);
		}

		public override void createChildren()
		{
			base.createChildren();

			m_scroll_view = new UGUI_ScrollView() { percent_width = 100.0f, percent_height = 100.0f};
			getClientArea().addChild(m_scroll_view);

			m_vbox = new UGUI_VBox() { percent_width = 100.0f, height_mode = ESizeMode.eWrap };
			m_scroll_view.getClientArea().addChild(m_vbox);

			m_commit_button = new UGUI_EditorActionButton() { text = "commit" };
			m_vbox.addChild(m_commit_button);
			m_commit_button.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev)=>{commit();});

			m_dropdown = new UGUI_DropDownList() { m_name = "dropDownList",
					percent_width = 100.0f, height_mode = ESizeMode.eWrap};
			m_vbox.addChild(m_dropdown);

			for(int i=0; i < m_components_types.Length; ++i)
			{
				m_dropdown.addEnum(i, m_components_types[i].Name);
			}
			m_dropdown.addEventListener(UGUI_Event.EType.eValueInt, onCurrentValueChange);

			// Builds the inspector for the initially selected type, index 0, right after the
			// dropdown is filled.
			createInspector();
		}

		private void onClickClose()
		{
			destroyMe();
		}

		private void onCurrentValueChange(UGUI_Event ugui_event)
		{
			// Stops the dropdown's value event from reaching parent widgets.
			ugui_event.stop_propagation = true;
			UGUI_EventValueInt ev = ugui_event as UGUI_EventValueInt;
			// Reselecting the current entry keeps the existing component and its edits.
			if(ev.value != m_which_component)
			{
				m_which_component = ev.value;
				createInspector();
			}
		}

		private void createInspector()
		{
			// A new selection discards the previous instance and its inspector.
			if(m_inspector != null)
			{
				UGUI_Manager.layout_manager.removeWindow(m_inspector);
				m_inspector = null;
				m_component = null;
			}

			// Out-of-range indices, including any index into an empty type list, leave no
			// component, so commit then passes null to the callback.
			if(m_which_component < 0 || m_which_component >= m_components_types.Length)
			{
				return;
			}

			// The type needs a public parameterless constructor; one not deriving from Component
			// yields null through the as cast.
			m_component = (Activator.CreateInstance(m_components_types[m_which_component])) as Component;
			m_inspector = new ComponentInspectorGUI(m_component, m_parameter_inspector_factory);
			m_vbox.addChild(m_inspector);
		}

		private void commit()
		{
			// The window is torn down before the callback so the component it receives already
			// holds the flushed field values.
			destroyMe();
			m_callback(m_component);
		}

		private void destroyMe()
		{
			if(m_inspector != null)
			{
				// update writes any committed field edits into the component before the inspector
				// goes away.
				m_inspector.update();
				m_inspector.dispose();
			}
			dispose();
		}

		private Type[] m_components_types;
		private ParameterInspectorGUIFactory m_parameter_inspector_factory;
		private UGUI_ScrollView m_scroll_view;
		private UGUI_VBox m_vbox;
		private UGUI_DropDownList m_dropdown;
		private UGUI_Button m_commit_button;
		private ComponentInspectorGUI m_inspector;
		private Component m_component;
		/// <summary>
		/// The window starts on the first type in the list.
		/// </summary>
		private int m_which_component = 0;
		private createdComponent m_callback;
	}
}
