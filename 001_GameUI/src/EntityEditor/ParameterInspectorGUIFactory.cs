/*
 * Picks the inspector widget that edits one reflected field of an entity component.
 * Caller-supplied pairs of field type and inspector type are tried first. After them come built-in
 * checks for bool, Vector2, Color32, Rect and enums, and any other field gets the generic
 * inspector.
 */
using System;
using System.Reflection;
using BasicTypes;
using EntitySystem;

namespace EntityEditor
{
	public class ParameterInspectorGUIFactory
    {
		BasicTypes.Pair<Type, Type>[] m_defined_types;
		public ParameterInspectorGUIFactory(BasicTypes.Pair<Type, Type>[] type_inspector = null)
		{
			m_defined_types = type_inspector;
		}

        public ParameterInspectorGUI  create(Component component, FieldInfo f_info)
        {
			if (m_defined_types != null)
			{
				// Pairs are tried in array order and matched by exact type equality, so the first
				// matching pair wins and a subclass of a listed type does not match.
				foreach ( Pair<Type, Type> t in m_defined_types)
				{
					if (f_info.FieldType == t.first)
					{
						// The inspector type needs a public constructor taking a Component and a
						// FieldInfo, because Activator.CreateInstance looks one up from these two
						// arguments.
						return (ParameterInspectorGUI)Activator.CreateInstance(t.second, new Object[] {component, f_info});
					}
				}	
			}
			if (f_info.FieldType == typeof(bool))
			{
				return new BoolParametersInspectorGUI(component, f_info);
			}
			else if (f_info.FieldType == typeof(UnityEngine.Vector2)) 
			{
				return new Vector2ParameterInspectorGUI(component, f_info);
			}
			else if (f_info.FieldType == typeof(UnityEngine.Color32))
			{
				return new Color32ParameterInspectorGUI(component, f_info);
			}
			else if (f_info.FieldType == typeof(UnityEngine.Rect))
			{
				return new RectParametersInspectorGUI(component, f_info);
			}
			else if (f_info.FieldType.IsEnum)
			{
				return new EnumParameterInspectorGUI (component, f_info);
			}	
			
			return new GenericParameterInspectorGUI(component, f_info);
        }
    }
}
