/*
 * Run-hunt result screen. ViewRHAccomplishment labels one reward category and fills its prize
 * slots; ViewRHFinished holds three of them plus a summary prize row, a row of hunted-species
 * icons, a total count and a hearts, brains and lungs panel. Each list setter fills as many slots
 * as both the data and the connector allow and hides the remaining slots. Clicking a species icon
 * sends CLICK_SPECIES to actionListener, and the next button follows the view's visibility and
 * disposal.
 */
using ClientConnection.EnumTypes;
using System.Collections.Generic;
using UnityEngine;
using Items;
using System;
using Model;
using UnityEngine.UI;
using Animals;
using UnityEngine.Events;

namespace Gui
{
	public class ViewRHAccomplishment : ViewBase<ViewConnectorRHAccomplishment>
	{
		private ViewPrizeSlot[] prizes;

		public ViewRHAccomplishment(ViewConnectorRHAccomplishment vc) : base(vc)
		{
			// One wrapper per prize slot, in the order of connector.prizes.
			prizes  = new ViewPrizeSlot[connector.prizes.Length];
			int idx = 0;
			foreach (InjectPrefab child in connector.prizes)
			{
				prizes[idx++] = new ViewPrizeSlot(child.injectedInstance.GetComponent<ViewConnectorPrizeSlot>());
			}
		}

		public Items.QuestRewardWithType reward
		{
			set
			{
				// A reward type not listed here leaves the label unchanged.
				switch (value.type)
				{
				case Items.QuestRewardWithType.RewardType.HUNTED_ANIMAL:
					connector.label.text = Common.GetText("run.hunt.reward.type.hunted.animals");
					break;
				case Items.QuestRewardWithType.RewardType.ANIMAL_HIT_IN_SPECIAL_SPOT:
					connector.label.text = Common.GetText("run.hunt.reward.type.animal.hit.in.special.spot");
					break;
				case Items.QuestRewardWithType.RewardType.QUEST_ENDED:
					connector.label.text = Common.GetText("run.hunt.reward.type.quest.ended");
					break;
				}

				// itemRefs must be non-null, since the List constructor throws
				// ArgumentNullException on null.
				var itemRefs = ItemRef.fillMissingPrizes(new List<ItemRef>(value.itemRefs));
				
				int numbOfPrizesInReward = itemRefs.Count;
				int maxPrizesInBundle = prizes.Length;
				// With 2 items and 4 slots, slots 0 and 1 are shown and 2 and 3 hidden; with 6
				// items only the first 4 appear.
				int count = Math.Min(maxPrizesInBundle, numbOfPrizesInReward);
				int i = 0;
				for (; i < count; i++)
				{
					prizes[i].itemRef = itemRefs[i];
					prizes[i].setTooltip(itemRefs[i].Item.Name);
					connector.prizes[i].gameObject.SetActive(true);
				}
				for (; i < maxPrizesInBundle; i++)
				{
					connector.prizes[i].gameObject.SetActive(false);
				}
			}
		}
	}

	public class ViewRHFinished : ViewBase<ViewConnectorRHFinished>
	{
		private string m_locationName = string.Empty;
		private string m_huntedAnimalsCount = string.Empty;
		private List<SpeciesDescription> m_huntedSpecies = new List<SpeciesDescription>();

		private ViewRHAccomplishment[] accomplishments;
		private ViewAnimalTotalIcon[] animals;
		private ViewPrizeSlot[] prizes;
		private ViewPrizeSlot dupa;

		public ViewFHFinished.OnUserAction actionListener;
		public ViewNextButton nextBtn;

		private int totalHuntedAnimals = 0;

		private QuestRewardWithType m_rewardHuntedAnimal;
		private QuestRewardWithType m_rewardAnimalHitInSpecialSpot;
		private QuestRewardWithType m_rewardQuestEnded;
		private List<ItemRef> m_rewardsSummary;

		public ViewRHFinished() : base("GUI/FinishQuest2/FinishRunhunt", GuiUtils.SortLayer.MAIN)
		{
			prizes = new ViewPrizeSlot[connector.totalPrizes.Length];
			int idx = 0;
			foreach (InjectPrefab child in connector.totalPrizes)
			{
				var slot = new ViewPrizeSlot(child.injectedInstance.GetComponent<ViewConnectorPrizeSlot>());
				// for run hunt we do not display locks
				slot.showZeroAsMissing = false;
				prizes[idx++] = slot;
			}

			animals = new ViewAnimalTotalIcon[connector.animals.Length];
			idx = 0;
			foreach (InjectPrefab child in connector.animals)
			{
				animals[idx] = new ViewAnimalTotalIcon(child.injectedInstance.GetComponent<ViewConnectorAnimalTotalIcon>());
				idx++;
			}

			accomplishments = new ViewRHAccomplishment[connector.accomplishments.Length];
			idx = 0;
			foreach (InjectPrefab child in connector.accomplishments)
			{
				accomplishments[idx++] = new ViewRHAccomplishment(child.injectedInstance.GetComponent<ViewConnectorRHAccomplishment>());
			}

			connector.huntedAnimalsLabel.text = Common.GetText("run.hunt.summary.hunted.animals");

			nextBtn = new ViewNextButton(GuiUtils.SortLayer.POPUP);

			// The three rewards are assigned through their setters, which write to
			// accomplishments[0], [1] and [2]; the accomplishments array must be built first and
			// the connector needs at least three accomplishment slots.
			var rewardHuntedAnimals = new Items.QuestRewardWithType();
			rewardHuntedAnimals.type = Items.QuestRewardWithType.RewardType.HUNTED_ANIMAL;
			rewardHuntedAnimals.itemRefs = new Items.ItemRef[0];

			rewardHuntedAnimal = rewardHuntedAnimals;
			rewardAnimalHitInSpecialSpot = new Items.QuestRewardWithType()
			{
				type = Items.QuestRewardWithType.RewardType.ANIMAL_HIT_IN_SPECIAL_SPOT,
				itemRefs = new Items.ItemRef[0]
			};
			rewardQuestEnded = new Items.QuestRewardWithType()
			{
				type = Items.QuestRewardWithType.RewardType.QUEST_ENDED,
				itemRefs = new Items.ItemRef[0]
			};
		}

		public void onAnimalClick(Species species)
		{
			// actionListener must be assigned before any species icon is clicked, since it is
			// invoked directly.
			actionListener(new ViewFHFinished.UserAction(ViewFHFinished.UserAction.EAction.CLICK_SPECIES, species));
		}

		public string locationName
		{
			get { return m_locationName; }
			set
			{
				// Text is written only on change; as the field starts empty, assigning an empty
				// string leaves the label as the connector has it.
				if (m_locationName != value)
				{
					m_locationName = value;
					connector.locationName.text = m_locationName;
				}
			}
		}

		public string huntedAnimalsCount
		{
			get { return m_huntedAnimalsCount; }
			set
			{
				if (m_huntedAnimalsCount != value)
				{
					m_huntedAnimalsCount = value;
					connector.huntedAnimalsCount.text = m_huntedAnimalsCount;
				}
			}
		}

		public QuestRewardWithType rewardHuntedAnimal
		{
			set
			{
				m_rewardHuntedAnimal = value;
				// Fixed mapping: slot 0 is hunted animals, 1 special-spot hits and 2 quest ended.
				accomplishments[0].reward = m_rewardHuntedAnimal;
			}
			get { return m_rewardHuntedAnimal; }
		}

		public QuestRewardWithType rewardAnimalHitInSpecialSpot
		{
			set
			{
				m_rewardAnimalHitInSpecialSpot = value;
				accomplishments[1].reward = m_rewardAnimalHitInSpecialSpot;
			}
			get { return m_rewardAnimalHitInSpecialSpot; }
		}

		public QuestRewardWithType rewardQuestEnded
		{
			set
			{
				m_rewardQuestEnded = value;
				accomplishments[2].reward = m_rewardQuestEnded;
			}
			get { return m_rewardQuestEnded; }
		}

		public List<ItemRef> rewardsSummary
		{
			set
			{
				// The slots are filled from the list fillMissingPrizes returns, and the getter
				// returns that same list.
				m_rewardsSummary = ItemRef.fillMissingPrizes(value);

				int numbOfPrizesInReward = m_rewardsSummary.Count;
				int maxPrizesInBundle = prizes.Length;
				int count = Math.Min(numbOfPrizesInReward, maxPrizesInBundle);
				int i = 0;
				for (; i < count; i++)
				{
					prizes[i].itemRef = m_rewardsSummary[i];
					prizes[i].setTooltip(m_rewardsSummary[i].Item.Name);
					connector.totalPrizes[i].gameObject.SetActive(true);
				}
				for (; i < maxPrizesInBundle; i++)
				{
					connector.totalPrizes[i].gameObject.SetActive(false);
				}
			}
			get { return m_rewardsSummary; }
		}


		/// <summary>
		/// Counts from zero on each call. Only species that have an icon slot are counted.
		/// </summary>
		public void totalHuntedCount()
		{
			totalHuntedAnimals = 0;
			// Only the first animals.Length species count: amounts 2, 3 and 4 with two icon slots
			// give 5. Call this after huntedSpecies, since that setter does not update the total.
			int max = Math.Min(m_huntedSpecies.Count, animals.Length);
			for (int i = 0; i < max; i++)
			{
				totalHuntedAnimals += m_huntedSpecies[i].amount;
			}
			connector.totalHuntedAnimals.text = totalHuntedAnimals.ToString();
		}


		public List<SpeciesDescription> huntedSpecies
		{
			get { return m_huntedSpecies; }
			set
			{
				// Copies into the view's own list, which the getter returns.
				m_huntedSpecies.Clear();
				m_huntedSpecies.AddRange(value);

				int numbOfPrizesInReward = m_huntedSpecies.Count;
				int maxPrizesInBundle = animals.Length;
				int count = Math.Min(numbOfPrizesInReward, maxPrizesInBundle);
				int i = 0;
				for (; i < count; i++)
				{
					// A local per iteration, so each click handler captures its own species.
					Species species = m_huntedSpecies[i].species;
					animals[i].species = species;
					animals[i].addListener(() =>
					{
						onAnimalClick(species);
					});
					animals[i].total = m_huntedSpecies[i].amount;
					animals[i].isBoss = m_huntedSpecies[i].isBoss;
					connector.animals[i].gameObject.SetActive(true);
				}
				for (; i < maxPrizesInBundle; i++)
				{
					connector.animals[i].gameObject.SetActive(false);
				}
			}
		}

		public void refreshHeartsBrainsLungs(int hearts, int brains, int lungs, Color color)
        {
			// This local is the heart, brain and lungs panel and hides the view's connector field,
			// hence this.connector on the right side.
			ConnectorPanelHeartBrainLungs connector = this.connector.injectorHBL.injectedInstance.GetComponent<ConnectorPanelHeartBrainLungs>();
			connector.color = color;
			connector.textBrains.text = brains.ToString();
			connector.textHearts.text = hearts.ToString();
			connector.textLungss.text = lungs.ToString();
		}

		public override bool visible
		{
			get { return base.visible; }
			set
			{
				base.visible = value;

				if (nextBtn != null)
					nextBtn.visible = value;
			}
		}
		public override void dispose()
		{
			// The next button is a separate view and is disposed here as well.
			base.dispose();
			if (nextBtn != null)
				nextBtn.dispose();
		}
	}
}
