/*
 * Quest-hunt result screen. The base constructor wraps every task slot of the connector in a
 * ViewTaskSummary, creates the reward panel and a next button, and asks the subclass for its
 * status text and animation trigger. Setting quest fills the task slots in order and hides the
 * rest; setting rewards passes them to the reward panel. The next button is shown, hidden and
 * disposed together with the view.
 */
using ClientConnection.EnumTypes;
using Items;
using Missions;
using Model;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace Gui
{
	public abstract class ViewQHFinishedBase : ViewBase<ViewConnectorQHFinished>
	{
		ViewTaskSummary[] m_tasks;
		ViewFinishInfoSuccess m_finishInfoSuccess;

		public ViewNextButton nextBtn;

		protected abstract string getStatusText();
		protected abstract string getAnimationTrigger();

		/// <summary>
		/// The abstract methods are called from this constructor before any subclass constructor
		/// body runs, so overrides must not rely on subclass fields.
		/// </summary>
		public ViewQHFinishedBase()
			: base("GUI/FinishQuest2/FinishQuest", GuiUtils.SortLayer.MAIN)
		{
			int slotCount = connector.tasks.Length;
			m_tasks = new ViewTaskSummary[slotCount];
			for (int i = 0; i < slotCount; i++)
			{
				m_tasks[i] = new ViewTaskSummary(connector.tasks[i].injectedInstance.GetComponent<ViewConnectorTaskSummary>());
			}

			m_finishInfoSuccess = new ViewFinishInfoSuccess("GUI/FinishQuest2/InfoSuccess", GuiUtils.SortLayer.MAIN, connector.finishInfoWrapper.gameObject.transform);
			nextBtn = new ViewNextButton(GuiUtils.SortLayer.POPUP);

			connector.resultLabel.gameObject.SetActive(true);
			connector.resultLabel.text = getStatusText();
			connector.textAnimator.SetTrigger(getAnimationTrigger());
		}

		public List<ItemRef> rewards
        {
			get { return m_rewards; }
			set
            {
				// Refreshes only when a different list is assigned; changing the current list in
				// place shows nothing new.
				if (m_rewards != value)
				{
					m_rewards = value;
					updateRewards();
				}
            }
		}
		private List<ItemRef> m_rewards;

		public Quest quest
        {
			get { return m_quest; }
			set
            {
				if (m_quest != value)
				{
					m_quest = value;
					updateQuest();
				}
            }
        }
		private Quest m_quest;

		public int questIndex
        {
			get { return m_questIndex;  }
			set
            {
				// Stores one more than given, so index 0 is shown as 1.
				m_questIndex = value + 1;
				connector.questNumber.text = m_questIndex.ToString();
			}
        }
		private int m_questIndex;

		public Locations.Location location
        {
			set
            {
				if (m_location != value)
                {
					m_location = value;
				}
			}
			get { return m_location; }
        }
		private Locations.Location m_location;

		private void updateQuest()
        {
			int taskCountConnector = connector.tasks.Length;
			int taskCountQuest = m_quest.tasksInOrder.Count;
			// With 3 tasks and 5 slots, slots 0 to 2 get numbers 1 to 3 and slots 3 and 4 are
			// hidden; tasks beyond the slot count are not shown.
			int count = Mathf.Min(taskCountQuest, taskCountConnector);
			int i = 0;
			for (; i < count; i++)
			{
				m_tasks[i].task = m_quest.tasksInOrder[i];
				m_tasks[i].number = i + 1;
			}
			for (int j = i; j < taskCountConnector; j++)
			{
				m_tasks[j].visible = false;
			}
		}

        private void updateRewards()
		{
			m_finishInfoSuccess.rewards = m_rewards;
		}

		public override bool visible
		{
			get { return base.visible; }
			set
			{
				base.visible = value;

				if (nextBtn != null)
					nextBtn.visible = value;

				// The text animation restarts each time the view is shown.
				if (visible)
					connector.textAnimator.SetTrigger(getAnimationTrigger());
			}
		}
		public override void dispose()
		{
			base.dispose();
			if (nextBtn != null)
				nextBtn.dispose();
		}
	}

	public class ViewQHSuccess : ViewQHFinishedBase
	{
		public ViewQHSuccess() : base()
		{ }

		protected override string getStatusText()
		{
			return Common.GetText("quest.hunt.succeed.top.title");
		}
		protected override string getAnimationTrigger()
		{
			return "Success";
		}
	}
}
