using System;
using System.Collections;
using System.Reflection;
using System.Text;

/// <summary>
/// Writes a message object's public fields and properties, nested objects and arrays included,
/// to the log under the OBJECT_DUMP category. Nothing is built when that category is off.
/// </summary>
public static class ObjectDumper
{
	private const int MAX_DEPTH = 6;

	public static void log(object obj, string title = null)
	{
		if (!Log.isInfoAllowed(Log.ECategory.OBJECT_DUMP))
			return;

		StringBuilder sb = new StringBuilder();
		if (title != null)
			sb.Append(title).Append(": ");
		dump(sb, obj, 0);
		Log.Info(sb.ToString(), Log.ECategory.OBJECT_DUMP);
	}

	private static void dump(StringBuilder sb, object obj, int depth)
	{
		if (obj == null)
		{
			sb.Append("null");
			return;
		}

		Type type = obj.GetType();
		if (type.IsPrimitive || type.IsEnum || obj is string || obj is decimal || obj is DateTime)
		{
			sb.Append(obj is string ? "\"" + obj + "\"" : obj.ToString());
			return;
		}
		if (depth >= MAX_DEPTH)
		{
			sb.Append(type.Name).Append(" {...}");
			return;
		}

		string indent = new string(' ', (depth + 1) * 2);
		if (obj is IEnumerable)
		{
			sb.Append(type.Name).Append(" [");
			int i = 0;
			foreach (object element in (IEnumerable)obj)
			{
				sb.Append('\n').Append(indent).Append('[').Append(i++).Append("] ");
				dump(sb, element, depth + 1);
			}
			sb.Append(i > 0 ? "\n" + new string(' ', depth * 2) + "]" : "]");
			return;
		}

		sb.Append(type.Name).Append(" {");
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			sb.Append('\n').Append(indent).Append(field.Name).Append(" = ");
			dump(sb, field.GetValue(obj), depth + 1);
		}
		foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
		{
			if (!property.CanRead || property.GetIndexParameters().Length > 0)
				continue;
			sb.Append('\n').Append(indent).Append(property.Name).Append(" = ");
			dump(sb, property.GetValue(obj, null), depth + 1);
		}
		sb.Append('\n').Append(new string(' ', depth * 2)).Append('}');
	}
}
