/*
 * Builds display-ready descriptions of a quest's rewards and tasks for the notification UI.
 * QuestRewardDescription turns reward item references into gold, silver, experience or item
 * entries. It turns unlocked animals and species into animal entries with an icon, a star count
 * and a localized tooltip. buildQuestRewardDescriptions fills a caller-supplied list with both
 * kinds. QuestTaskDescription fills a list with task lines and progress strings, and
 * setupTaskDescriptionSmall copies one of them into a small view.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

using ClientConnection;
using Animals;
using Items;
using Model;
using Missions;
using Animal = Animals.Animal;
using ItemRef = Items.ItemRef;
using Quest = Missions.Quest;
using Common = Model.Common;
using Item = Items.Item;
using Species = Animals.Species;
using Task = Missions.Task;
using EnumTypes = ClientConnection.EnumTypes;


namespace InvasiveNotifications
{
	public class QuestHelperDescription
	{
		public PathInAssetBundle iconPath;
		public string tooltip;
		public uint numOwned;
	}

	public class QuestRewardDescription
	{
		public enum EType
		{
			GOLD,
			SILVER,
			EXP,
			ANIMAL,
			ITEM
		}

		public EType rewardType;

		public int amount = 0; //gold, silver, experience, items

		public PathInAssetBundle iconPath; //animals, items
		public uint stars = 0; //animals

		public string tooltip;

		public Items.ItemRef itemRef;

		/// <summary>
		/// The item is matched against the special gold, silver and experience items; anything else
		/// becomes an ITEM whose tooltip is the item's own name. Amount and icon come from the
		/// reference in every case.
		/// </summary>
		public static QuestRewardDescription buildRewardDescription(ItemRef itemRef) {
			QuestRewardDescription retVal = new QuestRewardDescription();
			retVal.itemRef = itemRef;
			retVal.amount = itemRef.Amount;
			retVal.iconPath = itemRef.Item.getPathToIconReward();

			if (itemRef.Item == Item.Special[SpecialType.GOLD]) {
				retVal.rewardType = EType.GOLD;
				retVal.tooltip = Common.GetText("gold.name");
			} else if (itemRef.Item == Item.Special[SpecialType.SILVER]) {
				retVal.rewardType = EType.SILVER;
				retVal.tooltip = Common.GetText("silver.name");
			} else if (itemRef.Item == Item.Special[SpecialType.EXPERIENCE]) {
				retVal.rewardType = EType.EXP;
				retVal.tooltip = Common.GetText("exp.name");
			} else {
				retVal.rewardType = EType.ITEM;
				retVal.tooltip = itemRef.Name;
			}

			return retVal;
		}

		/// <summary>
		/// The Finished and Start animal variants differ only in the localization key, where
		/// {animal} is replaced with the animal's name.
		/// </summary>
		public static QuestRewardDescription buildAnimalDescriptionFinished(Animal animal) {
			return new QuestRewardDescription{
				rewardType = EType.ANIMAL,
				iconPath = animal.getPathToIcon68x68(),
				stars = animal.Stars,
				tooltip = Common.GetText("invasive.quest.finished.rewards.tooltip.unlocked.animal").Replace("{animal}", animal.Name)
			};
		}

		public static QuestRewardDescription buildAnimalDescriptionStart(Animal animal) {
			return new QuestRewardDescription{
				rewardType = EType.ANIMAL,
				iconPath = animal.getPathToIcon68x68(),
				stars = animal.Stars,
				tooltip = Common.GetText("invasive.quest.start.rewards.tooltip.unlocked.animal").Replace("{animal}", animal.Name)
			};
		}

		public static QuestRewardDescription buildSpeciesDescriptionFinished(Quest.UnlockingDescription.SpeciesReference unlockedSpecies) {
			// Missing criteria default to male, zero stars and normal color, and a representative
			// animal matching them supplies the icon. The stars shown are these defaulted
			// criteria, not the representative's own stars.
			EnumTypes.Gender gender = unlockedSpecies.gender != null ? unlockedSpecies.gender.Value : EnumTypes.Gender.MALE;
			uint stars = unlockedSpecies.stars != null ? unlockedSpecies.stars.Value : 0;
			EnumTypes.AnimalColor color = unlockedSpecies.color != null ? unlockedSpecies.color.Value : EnumTypes.AnimalColor.NORMAL;
			Animal animal = unlockedSpecies.species.findRepresentative( new Species.RepresentativeCriteria{
				gender = gender,
				stars = stars,
				color = color
			});
			return new QuestRewardDescription{
				rewardType = EType.ANIMAL,
				iconPath = animal.getPathToIcon68x68(),
				stars = stars,
				tooltip = Common.GetText("invasive.quest.finished.rewards.tooltip.unlocked.species").Replace("{species}", unlockedSpecies.species.Name)
			};
		}

		/// <summary>
		/// Same as the finished-quest variant except for the tooltip's localization key.
		/// </summary>
		public static QuestRewardDescription buildSpeciesDescriptionStart(Quest.UnlockingDescription.SpeciesReference unlockedSpecies) {
			EnumTypes.Gender gender = unlockedSpecies.gender != null ? unlockedSpecies.gender.Value : EnumTypes.Gender.MALE;
			uint stars = unlockedSpecies.stars != null ? unlockedSpecies.stars.Value : 0;
			EnumTypes.AnimalColor color = unlockedSpecies.color != null ? unlockedSpecies.color.Value : EnumTypes.AnimalColor.NORMAL;
			Animal animal = unlockedSpecies.species.findRepresentative( new Species.RepresentativeCriteria{
				gender = gender,
				stars = stars,
				color = color
			});
			return new QuestRewardDescription{
				rewardType = EType.ANIMAL,
				iconPath = animal.getPathToIcon68x68(),
				stars = stars,
				tooltip = Common.GetText("invasive.quest.start.rewards.tooltip.unlocked.species").Replace("{species}", unlockedSpecies.species.Name)
			};
		}

		/// <summary>
		/// Clears the list, then adds one entry per reward while the count is below
		/// maxRewardsToDisplay.
		/// </summary>
		public static void buildQuestRewardDescriptions(Quest quest, List<QuestRewardDescription> descriptions, int maxRewardsToDisplay = int.MaxValue) {
			descriptions.Clear();
			for( int i=0; i<quest.rewards.Count; i++ ) {
				if (descriptions.Count < maxRewardsToDisplay) {
					descriptions.Add( buildRewardDescription(quest.rewards[i]) );
				}
			}

			//merge descriptions of animals and species
			List<Animal> animals = new List<Animal>();
			List<Quest.UnlockingDescription.SpeciesReference> speciesRefs = new List<Quest.UnlockingDescription.SpeciesReference>();
			// Nothing is added to descriptions inside this loop, so the limit check gives the same
			// answer for every entry: all unlocks are collected or none. Species entries are later
			// added with no limit check. Example: with max 3 and two rewards, all unlocks are
			// collected, and five species make seven entries.
			for( int i=0; i<quest.unlockedAnimals.Count; i++ ) {
				if (descriptions.Count < maxRewardsToDisplay) {
					// A concrete animal is used before a species reference; an entry with neither
					// is dropped.
					if (quest.unlockedAnimals[i].unlockedAnimal != null) {
						animals.Add( quest.unlockedAnimals[i].unlockedAnimal );
					} else if ( quest.unlockedAnimals[i].unlockedSpecies != null ) {
						speciesRefs.Add( quest.unlockedAnimals[i].unlockedSpecies );
					}
				}
			}
			// Unlocked animals collapse into one reference per distinct species and star count,
			// appended after the explicit species. These references carry no gender or color, so
			// their icons use the defaults. Every entry uses the finished-quest tooltip.
			foreach (Quest.UnlockingDescription.SpeciesReference speciesRef in getSpeciesRefsWithUniqueStarsFromAnimals(animals)) {
				speciesRefs.Add (speciesRef);
			}


			//add species descriptions
			foreach( Quest.UnlockingDescription.SpeciesReference speciesRef in speciesRefs ) {
				descriptions.Add( buildSpeciesDescriptionFinished(speciesRef) );
			}

		}

	    /// <summary>
	    /// Example: three animals of species A with 2, 2 and 3 stars give two references, A with 2
	    /// stars and A with 3, in first-seen order. Each animal scans every reference found so far,
	    /// and ToList returns a new list.
	    /// </summary>
	    public static List<Quest.UnlockingDescription.SpeciesReference> getSpeciesRefsWithUniqueStarsFromAnimals(List<Animal> animals) {
			List<Quest.UnlockingDescription.SpeciesReference> retVal = new List<Quest.UnlockingDescription.SpeciesReference>();
			foreach (Animals.Animal animal in animals) {
				bool alreadyExists = false;
				foreach (Quest.UnlockingDescription.SpeciesReference speciesInfo in retVal) {
					if (speciesInfo.species == animal.Species && 
							speciesInfo.stars == animal.Stars) {

						alreadyExists = true;
						break;
					}
				}
				if (!alreadyExists) {

		            Quest.UnlockingDescription.SpeciesReference speciesInfo = new Quest.UnlockingDescription.SpeciesReference{
		                species = animal.Species,
		                stars = animal.Stars,
		            };
		            retVal.Add(speciesInfo);
				}
			}
			return retVal.ToList();
	    }
		
	}


	public class QuestTaskDescription
	{

		public enum EState
		{
			SUCCEED,
			FAILED,
			NONE
		}

		public string description;
		public string progress;
		public EState state;

		/// <summary>
		/// Task lines are numbered from 1 with a leading space, so the second task reads " 2. "
		/// followed by its description. With forceSuccess, every task is SUCCEED with progress
		/// required/required, for example 5/5. Otherwise only ACCOMPLISHED tasks are SUCCEED, any
		/// other state is FAILED, and progress is accomplished/required, for example 3/5.
		/// </summary>
		public static void buildTasksDescriptions(Quest quest, List<QuestTaskDescription> tasksDescriptions, bool forceSuccess) {
			tasksDescriptions.Clear();
			for( int i=0; i<quest.tasksInOrder.Count; i++ ) {
				Task task = quest.tasksInOrder[i];
				QuestTaskDescription taskDescription = new QuestTaskDescription {
					description = " " + (i+1) + ". " + task.Description
				};
				if (forceSuccess) {
					taskDescription.state = EState.SUCCEED;
					taskDescription.progress = task.ActionsRequired + "/" + task.ActionsRequired;
				} else {
					taskDescription.state = (task.state == EnumTypes.MissionNodeState.ACCOMPLISHED ? EState.SUCCEED : EState.FAILED);
					taskDescription.progress = task.ActionsAccomplished + "/" + task.ActionsRequired;
				}
				tasksDescriptions.Add( taskDescription );
			}
		}

		/// <summary>
		/// Variant without numbering or outcome: every task gets state NONE and
		/// accomplished/required progress.
		/// </summary>
		public static void buildTasksDescriptionsWithoutState(Quest quest, List<QuestTaskDescription> tasksDescriptions) {
			tasksDescriptions.Clear();
			for( int i=0; i<quest.tasksInOrder.Count; i++ ) {
				Task task = quest.tasksInOrder[i];
				QuestTaskDescription taskDescription = new QuestTaskDescription {
					description = task.Description,
					progress = task.ActionsAccomplished +"/"+ task.ActionsRequired,
					state = EState.NONE
				};
				tasksDescriptions.Add( taskDescription );
			}
		}

		/// <summary>
		/// Shows the row with the task's text and progress; the completion icon only for a task that
		/// succeeded.
		/// </summary>
		public static void setupTaskDescriptionSmall(GameUI.UGUI_TaskDescriptionSmall view, QuestTaskDescription taskDescription) {
			view.visible = true;
			view.m_label_description.text = taskDescription.description;
			view.m_label_progress.text = taskDescription.progress;
			view.m_icon_state.visible = taskDescription.state == EState.SUCCEED;
		}
		
	}
}
