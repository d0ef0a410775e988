using System.Collections.Generic;
using Gui;

namespace GameStates
{
	/// <summary>
	/// Summary of a finished run hunt: location, animals hunted, the rewards of each kind and
	/// their sum, hunted species with the heart, brain and lung shots. The next button continues.
	/// </summary>
	public class StateUnifiedRunHuntFinished : AbstractStateUnifiedHuntFinished
	{
		private ViewRHFinished m_view;

		public StateUnifiedRunHuntFinished()
		{
			name = "run_hunt_finished";
			background = EGuiBackground.FALLBACK;
		}

		protected override void createUI()
		{
			List<HuntingInfo.HuntedAnimalForSummary> huntedAnimals = m_startParameter.huntedAnimals;

			m_view = new ViewRHFinished();
			m_view.actionListener = onUserAction;
			m_view.locationName = m_startParameter.location.Name;
			m_view.huntedAnimalsCount = huntedAnimals.Count.ToString();
			foreach (Items.QuestRewardWithType reward in m_startParameter.rewardsWithType)
			{
				switch (reward.type)
				{
					case Items.QuestRewardWithType.RewardType.HUNTED_ANIMAL:
						m_view.rewardHuntedAnimal = reward;
						break;
					case Items.QuestRewardWithType.RewardType.ANIMAL_HIT_IN_SPECIAL_SPOT:
						m_view.rewardAnimalHitInSpecialSpot = reward;
						break;
					case Items.QuestRewardWithType.RewardType.QUEST_ENDED:
						m_view.rewardQuestEnded = reward;
						break;
				}
			}
			m_view.rewardsSummary = m_startParameter.rewards;
			m_view.huntedSpecies = collectSpeciesDescriptions(huntedAnimals);
			m_view.totalHuntedCount();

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
