/*
 * Runs the summary screen shown once a list of hunted animals is done, leaving the actual UI to
 * subclasses through four abstract hooks. start takes a popup lock, stores the start parameter,
 * logs odd animal values and builds and shows the UI, and finish undoes all of it in reverse. Each
 * frame, update answers mail when no other popup lock is held, and once
 * receiveMailsAndThenContinue is set it fires the continue callback as soon as nothing else is
 * pending. The protected helpers turn the hunted animals into totals (points, organ hits) and into
 * a per-species list that subclasses can display.
 */
using Animals;
using GameInput;
using Gui;
using Mailbox;
using UnityEngine;
using Model;
using ClientConnection;
using Missions;
using System;
using System.Collections.Generic;
using BasicTypes;
using HuntingInfo;
using Items;
using System.Text;
using System.Linq;
using SimpleStateMachine;
using EnumTypes = ClientConnection.EnumTypes;
using HuntedAnimalForSummary = HuntingInfo.HuntedAnimalForSummary;
using Item = Items.Item;
using Species = Animals.Species;
using Task = Missions.Task;

namespace GameStates
{
    public abstract class AbstractStateUnifiedHuntFinished : LetsHuntState
    {
		/// <summary>
		/// Set in start with an as-cast, so it is null when a different parameter type is passed;
		/// most members read it without a null check.
		/// </summary>
		protected StartParameterUnifiedHuntFinished m_startParameter;
		/// <summary>
		/// When true, update invokes onClickContinue once the state machine has no queued commands,
		/// no reward popup was shown this frame and no offer pack is opened. It is cleared just
		/// before the callback and again in finish.
		/// </summary>
		protected bool receiveMailsAndThenContinue;
		/// <summary>
		/// Reset to false on every start and set only by onRewardedAdSeen.
		/// </summary>
		protected bool m_rewardedAdSeen;

		/// <summary>
		/// Color32 components are bytes, so the implicit conversion to Color divides each by 255
		/// (134 becomes about 0.525).
		/// </summary>
		protected Color PLAYER_COLOR = new Color32(0, 134, 227, 255);
		protected Color OPPONENT_COLOR = new Color32(229, 0, 54, 255);

		//---------------------------------------------------------------------
		//---------------------------------------------------------------------
		public AbstractStateUnifiedHuntFinished()
			: base()
		{
			m_showInvasiveNotifications = false;
		}

		//---------------------------------------------------------------------
		protected abstract void createUI();
		/// <summary>
		/// Call order used by this class: createUI then showUI in start, hideUI in freeze, showUI
		/// in unfreeze, and hideUI then disposeUI in finish.
		/// </summary>
		protected abstract void showUI();
		protected abstract void hideUI();
		protected abstract void disposeUI();

		/// <summary>
		/// Built lazily on the first collectSpeciesDescriptions call and shared by every instance,
		/// since it is static.
		/// </summary>
		private static Comparison<SpeciesDescription> s_asdc = null;

        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
		public override void start(StartParameter parameter)
		{
			// Paired with the decrement in finish. update compares the count against 1 because of
			// this increment.
			GameContext.Get.lockPopupsAutoDisplay++;
			m_rewardedAdSeen = false;

			base.start(parameter);
			m_startParameter = parameter as StartParameterUnifiedHuntFinished;

			// Only writes to the log; the animal list is not changed.
			testHuntedAnimalsForStrangeValues(m_startParameter.huntedAnimals);

			createUI();

			showUI();

			checkMail(null);

			// Removed again in finish, so events are only handled while this state is running.
			GameContext.Get.localGameEvents.addListener(onLocalEvent);
		}

		//---------------------------------------------------------------------
		protected void onRewardedAdSeen()
		{
			m_rewardedAdSeen = true;

			if (m_startParameter.onVideoAdShown != null)
			{
				m_startParameter.onVideoAdShown();
			}
		}


		//---------------------------------------------------------------------
		private void onLocalEvent(GameEvent ev)
		{
			// Only AdRewardEvent is handled. Its callback calls respondToMail directly, without
			// the popup-lock check that update applies.
			if (ev is AdRewardEvent)
			{
				// Let the game check for rewards this instant.
				checkMail((PlayerMailbox mailbox) =>
						  {
							  respondToMail();
						  });
			}
		}

		//---------------------------------------------------------------------
		private void testHuntedAnimalsForStrangeValues(List<HuntedAnimalForSummary> animals)
		{
			// All findings are gathered into one log entry. If nothing is found, nothing is
			// logged.
			var sb = new StringBuilder();

			if (animals == null)
			{
				sb.AppendLine("animals == null");
			}
			else
			{
				foreach (var animal in animals)
				{
					var anyIssue = false;
					// The thresholds are inclusive, so exactly 1 is flagged. For example, damage
					// 0.5 with distance 30 and points 200 yields one damage line followed by the
					// id line.
					if (animal.description.damage <= 1)
					{
						sb.AppendLine("suspicious damage: " + animal.description.damage);
						anyIssue = true;
					}
					if (animal.description.distance <= 1)
					{
						sb.AppendLine("suspicious distance: " + animal.description.distance);
						anyIssue = true;
					}
					if (animal.description.points <= 1)
					{
						sb.AppendLine("suspicious points: " + animal.description.points);
						anyIssue = true;
					}
					if (anyIssue)
					{
						// The identifying line is written only for animals with at least one
						// flagged value, after that animal's flagged lines.
						sb.AppendLine("id: " + animal.id + ", idAnimal " + animal.description.animal.Id + ", damageFactor: " + animal.description.damageFactor + ", distanceFactor: " + animal.description.distanceFactor);
					}
				}
			}

			if (sb.Length > 0)
			{
				Log.Info(sb.ToString());
			}
		}

		//---------------------------------------------------------------------
		public override void finish()
		{
			// Undoes start: the listener is removed and the popup lock released before the UI is
			// torn down.
			GameContext.Get.localGameEvents.removeListener(onLocalEvent);
			GameContext.Get.lockPopupsAutoDisplay--;

			hideUI();
			disposeUI();

			// Cleared so that a later start of this same instance does not continue straight away.
			receiveMailsAndThenContinue = false;

			base.finish();
		}


        //---------------------------------------------------------------------
        public override void freeze()
        {
			hideUI();

            base.freeze();
        }

		//---------------------------------------------------------------------
		public override void unfreeze()
		{
			base.unfreeze();

			showUI();
		}

		//---------------------------------------------------------------------
		public override void update()
		{
			base.update();

			// Remains false whenever respondToMail is skipped because another popup lock is held.
			var hasShownRewardPopup = false;
			// Mail is only answered here while no popup lock other than this state's own is held.
			// This state holds its own lock from start(), so the count may be at most one.
			if (GameContext.Get.lockPopupsAutoDisplay <= 1)
			{
				hasShownRewardPopup = respondToMail();
			}
			if (receiveMailsAndThenContinue)
			{
				// Although the user can not interact while mail check is pending, the game may still need some time after the mail is processed to complete things e.g. showing animations.
				if (isStateMachineCommandEmpty() && !hasShownRewardPopup && !GameContext.Get.offerpacksManager.showOfferpackIfNecessary())
				{
					if (m_startParameter.onClickContinue != null)
					{
						// Cleared before the call so the callback fires only once. If
						// onClickContinue is null, the flag stays set and this check repeats every
						// frame.
						receiveMailsAndThenContinue = false;
						m_startParameter.onClickContinue();
					}
				}
			}
		}

		//---------------------------------------------------------------------
		public override bool shouldStateRespondToMail()
		{
			return true;
		}

        //---------------------------------------------------------------------
        protected void onUserAction(ViewFHFinished.UserAction action)
        {
            // Input is ignored while the throttle in ShouldAcceptInput rejects it, or while the
            // machine's current state is DisplayMiniGameOptions.
            if (ShouldAcceptInput() && m_state_machine.getCurrentState().GetType() != typeof(DisplayMiniGameOptions)) {
                UpdateLastInputTimestamp();
				
				if (action.action == ViewFHFinished.UserAction.EAction.CLICK_SPECIES)
				{
					// The query is deferred and runs only when ToList is called below, giving the
					// pushed state a fixed list of the animals of the clicked species.
					var huntedAnimals = from animal in m_startParameter.huntedAnimals
										where animal.description.animal.Species == action.species
										select animal;

					pushState<StateHuntedAnimalsUnifiedFHFinished>(new StartParameterHuntedAnimalsUnifiedFreeHuntFinished
					{
						animals = huntedAnimals.ToList(),
						species = action.species,
						showShare = m_startParameter.playerSummary,
						displayPlayButton = m_startParameter.displayPlayButtonInRanking,
						location = m_startParameter.location
					});
				}
				else if (action.action == ViewFHFinished.UserAction.EAction.CLICK_RANKING)
				{
					// The ranking's continue button is routed back to this state's
					// onClickContinue, which forwards to the start parameter's callback.
					pushState<StateLocationRanking>(new StartParameterBaseStateRanking
					{
						location = m_startParameter.location,
						eTab = ViewRanking.ETab.LOCATIONS,
						showContinue = m_startParameter.displayPlayButtonInRanking,
						onContinue = () => { onClickContinue(); }
					});
				}

			}
        }

		//---------------------------------------------------------------------
		protected float collectPointsFromAnimals(List<HuntedAnimalForSummary> huntedAnimals)
		{
            // Sums the raw points of each animal. An empty list gives 0.
            float points = 0;
            for (int i = 0; i < huntedAnimals.Count; i++)
            {
                points += huntedAnimals[i].description.points;
            }
			return points;
		}
		//---------------------------------------------------------------------
		protected void collectOrgansFromAnimals(List<HuntedAnimalForSummary> huntedAnimals, out int hearts, out int brains, out int lungs)
		{
			// Only HEART, HEAD and LUNG hits are counted, with HEAD counted as brains; other
			// targets are ignored. For example, targets HEART, HEAD, HEART give hearts 2, brains
			// 1, lungs 0.
			hearts = brains = lungs = 0;
			for (int i = 0; i < huntedAnimals.Count; i++)
			{
				switch (huntedAnimals[i].description.target)
				{
					case EnumTypes.ShootingTarget.HEART:
					hearts++;
					break;
					case EnumTypes.ShootingTarget.HEAD:
					brains++;
					break;
					case EnumTypes.ShootingTarget.LUNG:
					lungs++;
					break;
					default:
					break;
				}
			}
		}
		//---------------------------------------------------------------------
		private int collectAmountOfRewardFromTasks(List<Task> tasks, Item item, bool onlySuccess)
		{
			// With onlySuccess false every task's rewards are summed; with true only ACCOMPLISHED
			// tasks count.
			int amount = 0;
			for (int i = 0; i < tasks.Count; i++)
			{
				if (!onlySuccess || tasks[i].state == EnumTypes.MissionNodeState.ACCOMPLISHED)
				{
					amount += AnimalsUtils.getAmountOfRewards(tasks[i].rewards, item);
				}
			}
			return amount;
		}

		//---------------------------------------------------------------------
		protected override void onClickReturn()
		{
			if (m_startParameter.onClickReturn != null)
			{
				m_startParameter.onClickReturn();
			}
		}

		//---------------------------------------------------------------------
		protected override void onClickContinue()
		{
			if (m_startParameter.onClickContinue != null)
			{
				m_startParameter.onClickContinue();
			}
		}

		//---------------------------------------------------------------------
		protected List<SpeciesDescription> collectSpeciesDescriptions(List<HuntedAnimalForSummary> huntedAnimals)
		{
			List<SpeciesDescription> speciesDescriptions = new List<SpeciesDescription>();
			// Maps each species to the number of its animals in the list, keyed by the species
			// object.
			Dictionary<Species, int> speciesDescriptionLookupTable = new Dictionary<Species, int>();
			for (int i = 0; i < huntedAnimals.Count; i++)
			{
                HuntedAnimalForSummary huntedAnimal = huntedAnimals[i];
                Species species = huntedAnimal.description.animal.Species;
				int amount = 0;
				// For animals of species A, A, B the table ends as A → 2, B → 1.
				if (speciesDescriptionLookupTable.TryGetValue(species, out amount))
				{
					amount++;
					speciesDescriptionLookupTable[species] = amount;
				}
				else
				{
					speciesDescriptionLookupTable.Add(species, 1);
				}
			}
			// Dictionary enumeration order is not defined, which is why the list is sorted
			// afterwards.
			foreach (KeyValuePair<Species, int> item in speciesDescriptionLookupTable)
			{
				SpeciesDescription speciesDescription = new SpeciesDescription
				{
					amount = item.Value,
					species = item.Key,
					iconPath = item.Key.findRepresentative().getPathToIcon68x68(),
					isBoss = item.Key.hasBosses(),
					tooltip = item.Key.Name
				};
				speciesDescriptions.Add(speciesDescription);
			}

            if (s_asdc == null)
            {

                // Non-boss species come first and boss species last, each group ascending by
                // order. For example, orders 3 and 5 give 3 − 5 = −2, so 3 sorts first.
                s_asdc = delegate(SpeciesDescription x, SpeciesDescription y)
                {
                    if (x.isBoss)
                    {
                        if (y.isBoss)
                        {
                            return x.species.order - y.species.order;
                        }
                        return 1;
                    }
                    else if (y.isBoss)
                    {
                        return -1;
                    }
                    return x.species.order - y.species.order;
                };
            }

            // List.Sort is not stable, so entries with equal order and boss flag may come out in
            // any relative order.
            speciesDescriptions.Sort(s_asdc);
            return speciesDescriptions;
		}
	}
}
