using System;
using System.Collections.Generic;
using EntitySystem;

namespace EntityEditor
{
	/// <summary>
	/// Keeps the entity list window in step with the world: rows are rebuilt when entities come
	/// or go, and their texts refreshed when entities change.
	/// </summary>
	public class EntityListSystem : EntitySystemBase
	{
		private EntityEditor.EditorContext m_context;
		private EntityListGUI m_gui;

		public EntityListSystem(EntityEditor.EditorContext context) : base(new Aspect())
		{
			m_context = context;
		}

		protected override void onRegistered()
		{
			base.onRegistered();
			m_context.world_to_inspect = m_world;
			if (m_gui != null)
			{
				m_gui.dispose();
			}
			m_gui = new EntityListGUI(m_context);
		}

		public override void dispose()
		{
			base.dispose();
			if (m_gui != null)
			{
				m_gui.dispose();
				m_gui = null;
			}
		}

		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
		{
			if (m_gui == null)
			{
				return;
			}
			if (added.Count > 0 || removed.Count > 0)
			{
				m_gui.rebuild(entities.Values);
			}
			else if (changed.Count > 0)
			{
				m_gui.refreshTexts(changed);
			}
		}
	}
}
