/*
 * Shows a component's public fields in a collapsible box, with one parameter inspector per field
 * built by the factory. update asks each inspector to apply its edits and calls valueUpdated on
 * the component once if any did. changed pushes the component's current values back into every
 * inspector.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using EntitySystem;
using UGUI;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	public class ComponentInspectorGUI : UGUI_VBox
	{
		public ComponentInspectorGUI(Component component, ParameterInspectorGUIFactory parameter_inspector_factory)
		{
			m_component = component;
			m_parameter_inspector_factory = parameter_inspector_factory;
			height_mode = ESizeMode.eWrap;
			width_mode = ESizeMode.ePercentage;
			percent_width = 100.0f;
		}

		public override void createChildren()
		{
			base.createChildren();

			String title = m_component.GetType().ToString();

			m_rollout = new UGUI_VRollout() { title = "" + title, percent_width = 100.0f,
				height_mode = ESizeMode.eWrap, padding_left = 2.0f};
			addChild(m_rollout);

			m_parameters = new UGUI_VBox() { height_mode = ESizeMode.eWrap,
				percent_width = 100.0f};
			m_parameters.show_box = true;
			m_rollout.getClientArea().addChild(m_parameters);

			Type type = m_component.GetType();
			// Static public fields are included too; properties, methods and other members are
			// filtered out below.
			foreach(MemberInfo mi in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				if(mi.MemberType != MemberTypes.Field)
				{
					continue;
				}

				if(mi.Name == "m_last_update_tick" || mi.Name == "m_parent_entity")
				{
					continue;
				}

				FieldInfo field = mi as FieldInfo;
				if(field == null)
				{
					Debug.Log("WTF");
				}
				ParameterInspectorGUI ig = m_parameter_inspector_factory.create(m_component, field);
				m_parameters.addChild(ig);
				m_parameters_gui.Add(ig);
			}
		}

		public void dispose()
		{
		}

		public virtual void changed()
		{
			foreach(ParameterInspectorGUI gui in m_parameters_gui)
			{
				gui.changed();
			}
		}

		public virtual void update()
		{
			bool something_was_updated = false;
			foreach(ParameterInspectorGUI gui in m_parameters_gui)
			{
				// Every inspector is updated with no early exit, so each pending edit is applied
				// in the same pass.
				if(gui.update())
				{
					something_was_updated = true;
				}
			}

			if(something_was_updated)
			{
				// Notified at most once per pass, however many fields changed.
				m_component.valueUpdated();
			}
		}

		private UGUI_VRollout m_rollout;
		private UGUI_VBox m_parameters;


		private Component m_component;
		private ParameterInspectorGUIFactory m_parameter_inspector_factory;
		/// <summary>
		/// Filled in member order by createChildren; changed and update walk this list.
		/// </summary>
		private List<ParameterInspectorGUI> m_parameters_gui = new List<ParameterInspectorGUI>();
	}
}
