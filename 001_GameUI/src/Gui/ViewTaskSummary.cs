/*
 * Shows one quest task's outcome in a summary row. Assigning task picks one of two sets of
 * background, description and indicator objects: ACCOMPLISHED shows the success set, any other
 * state shows the failure set, and the task name goes into the visible description. number writes
 * the row's displayed index.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace Gui
{
	public class ViewTaskSummary : ViewBase<ViewConnectorTaskSummary>
	{
		/// <summary>
		/// Wraps an existing connector passed in by the caller.
		/// </summary>
		public ViewTaskSummary(ViewConnectorTaskSummary vct) : base(vct)
		{
		}

		public Missions.Task task
		{
			get { return m_task; }
			set
			{
				m_task = value;
				setupTask();
			}
		}
		private Missions.Task m_task;

		public int number
		{
			get { return m_number; }
			set
			{
				m_number = value;
				connector.number.text = m_number.ToString();
			}
		}
		private int m_number;

		private void setupTask()
		{
			// task must be non-null when assigned, since its state is read at once.
			if (task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
				success();
			else
				failure();
		}

		private void success()
		{
			connector.bgFailed.gameObject.SetActive(false);
			connector.descFailed.gameObject.SetActive(false);
			connector.indicatorFailed.gameObject.SetActive(false);

			connector.bgSuccess.gameObject.SetActive(true);
			connector.descSuccess.gameObject.SetActive(true);
			connector.indicatorSuccess.gameObject.SetActive(true);

			connector.descSuccess.text = m_task.Name;
		}

		private void failure()
		{
			connector.bgFailed.gameObject.SetActive(true);
			connector.descFailed.gameObject.SetActive(true);
			connector.indicatorFailed.gameObject.SetActive(true);

			connector.bgSuccess.gameObject.SetActive(false);
			connector.descSuccess.gameObject.SetActive(false);
			connector.indicatorSuccess.gameObject.SetActive(false);

			connector.descFailed.text = m_task.Name;
		}
	}
}
