/*
 * Base class for component data that remembers its owning entity and the tick of its last update.
 * It turns value changes into world and entity notifications. It also converts components to and
 * from XML through serializers cached per list of extra types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EntitySystem
{
	//This is basic value storage thing
	public class Component
	{
		internal Entity m_parent_entity;
		protected internal int m_last_update_tick;

		public Component()
		{
			m_last_update_tick = -1;
		}

		internal void registerComponent(int current_tick, Entity parent)
		{
			m_last_update_tick = current_tick;
			m_parent_entity = parent;
		}

		internal void unregisterComponent()
		{
			m_last_update_tick = -1;
			m_parent_entity = null;
		}

		public void valueUpdated()
		{

			if (m_parent_entity == null)
			{
				return;
			}
			// A second call in the same tick returns here, so validation and the entity change
			// notice run once per tick per component. A value of -1 marks a component that is
			// detached or was never registered.
			if (m_last_update_tick == m_parent_entity.getCurrentTick())
			{
				return;
			}
			m_last_update_tick = m_parent_entity.getCurrentTick();
			m_parent_entity.m_world.validateChangeComponent(this, m_parent_entity, m_parent_entity.m_world.m_current_system);
			m_parent_entity.changedValue();
		}

		public int lastUpdate()
		{
			return m_last_update_tick;
		}


		private static readonly Dictionary<string, XmlSerializer> s_serializers = new Dictionary<string, XmlSerializer>();

		private static XmlSerializer serializer(Type[] componentTypes)
		{
			// The key joins assembly-qualified names, so the same type list reuses one serializer.
			// A null array and null entries both become empty strings.
			var key = componentTypes == null ? "" : string.Join("|", Array.ConvertAll(componentTypes, t => t == null ? "" : t.AssemblyQualifiedName));
			lock (s_serializers)
			{
				XmlSerializer ser;
				if (!s_serializers.TryGetValue(key, out ser))
				{
					// The root type is Component, so a derived component can only be written or
					// read if its type is listed in componentTypes.
					ser = new XmlSerializer(typeof(Component), componentTypes);
					s_serializers[key] = ser;
				}
				return ser;
			}
		}

		public string serialize(Type[] componentTypes)
		{
			var writer = new StringWriter();
			var ser = Component.serializer(componentTypes);
			ser.Serialize(writer, this);
			return writer.ToString();
		}

		public static Component deserialize(string text, Type[] componentTypes)
		{
			var reader = new StringReader(text);
			var settings = new XmlReaderSettings();
			settings.XmlResolver = null;
			var ser = Component.serializer(componentTypes);
			using (var xml_reader = XmlReader.Create(reader, settings))
			{
				return ser.Deserialize(xml_reader) as Component;
			}
		}

	}
}
