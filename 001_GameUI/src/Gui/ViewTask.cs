/*
 * Shows one quest task row: setting task writes the task's colored name into the description
 * label, and setting number writes the row's number label.
 */
using UnityEngine;
using UnityEngine.UI;
using ClientConnection;
using Items;
using Missions;

namespace Gui
{
	public class ViewTask : ViewBase<ViewConnectorTask>
	{
		Missions.Task m_task = null;
		int m_number;
		public ViewTask(ViewConnectorTask vct)
			: base(vct)
		{
		}

		public Missions.Task task
		{
			get
			{
				return m_task;
			}
			set
			{
				// Expects a non-null task, since its name is read immediately.
				m_task = value;
				connector.description.text = m_task.ColoredName;
			}
		}

		public int number
		{
			get
			{
				return m_number;
			}
			set
			{
				m_number = value;
				connector.number.text = m_number.ToString();
			}
		}
	}
}
