using System.Collections.Generic;
using Gui;

namespace GameStates
{
	/// <summary>
	/// Summary of a finished free hunt: location, points, record badge, rewards, tasks, hunted
	/// species with the heart, brain and lung shots. The next button continues.
	/// </summary>
	public class StateUnifiedFreeHuntFinished : AbstractStateUnifiedHuntFinished
	{
		private ViewFHFinished m_view;

		public StateUnifiedFreeHuntFinished()
		{
			name = "free_hunt_finished";
			background = EGuiBackground.FALLBACK;
		}

		protected override void createUI()
		{
			List<HuntingInfo.HuntedAnimalForSummary> huntedAnimals = m_startParameter.huntedAnimals;

			m_view = new ViewFHFinished();
			m_view.actionListener = onUserAction;
			m_view.locationName = m_startParameter.location.Name;
			m_view.points = collectPointsFromAnimals(huntedAnimals);
			m_view.records = m_startParameter.records;
			m_view.globalRewards = m_startParameter.rewards;
			if (m_startParameter.questState != null)
			{
				m_view.tasksStates = m_startParameter.questState.tasks;
			}
			m_view.huntedSpecies = collectSpeciesDescriptions(huntedAnimals);
			m_view.totalHuntedCount();
			m_view.connector.totalSpawnedAnimals.text = m_startParameter.totalSpawnedAnimals.ToString();

			int hearts;
			int brains;
			int lungs;
			collectOrgansFromAnimals(huntedAnimals, out hearts, out brains, out lungs);
			m_view.refreshHeartsBrainsLungs(hearts, brains, lungs, PLAYER_COLOR);

			m_view.nextBtn.addListener(onClickContinue);
		}

		protected override void showUI()
		{
			if (m_view != null)
			{
				m_view.visible = true;
			}
		}

		protected override void hideUI()
		{
			if (m_view != null)
			{
				m_view.visible = false;
			}
		}

		protected override void disposeUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}
	}
}
