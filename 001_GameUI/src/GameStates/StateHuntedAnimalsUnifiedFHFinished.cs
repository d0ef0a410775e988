/*
 * Lists the animals hunted in a finished free hunt of one species, best first, and lets the player
 * drill from one animal into its details and then its ranking. start copies and sorts the animals
 * from the start parameter, turns each into a display description and hands the list to the view.
 * Input is throttled through ShouldAcceptInput and UpdateLastInputTimestamp. The info action
 * pushes StateShowHuntedAnimal, whose ranking callback pushes StateAnimalRanking on top of it.
 * finish disposes the view and shows the location background again.
 */
using System;
using System.Collections.Generic;
using Animals;
using Gui;
using HuntingInfo;
using Model;
using Rankings;
using SimpleStateMachine;

namespace GameStates
{
	/// <summary>
	/// displayPlayButton defaults to true and decides whether the ranking screen offers a continue
	/// button.
	/// </summary>
	public class StartParameterHuntedAnimalsUnifiedFreeHuntFinished : StartParameter
	{
		public Animals.Species species;

		public List<HuntedAnimalForSummary> animals;

		public bool showShare;

		public string shareText;

		public Locations.Location location;

		public bool displayPlayButton = true;
	}

	public class StateHuntedAnimalsUnifiedFHFinished : LetsHuntState
	{
		private StartParameterHuntedAnimalsUnifiedFreeHuntFinished m_startParameter;

		private ViewHuntedAnimal view;

		public StateHuntedAnimalsUnifiedFHFinished()
		{
			background = global::Gui.EGuiBackground.FALLBACK;
		}

		public override void start(global::SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterHuntedAnimalsUnifiedFreeHuntFinished;
			createView();
			unhide();
		}

		public override void finish()
		{
			disposeUI();
			// Puts the location background back as this screen leaves.
			HandleToCurrentLocationGUIBackground.showLocationBackground();
			base.finish();
		}

		public override void update()
		{
			base.update();
		}

		private void createView()
		{
			view = new ViewHuntedAnimal(onUserAction, m_startParameter.species.Name);
			// Sorts a copy, so the caller's list keeps its order.
			List<HuntedAnimalForSummary> sorted = new List<HuntedAnimalForSummary>(m_startParameter.animals);
			sorted.Sort(sortComparator);
			List<ViewHuntedAnimal.AnimalDescription> descriptions = new List<ViewHuntedAnimal.AnimalDescription>();
			foreach (HuntedAnimalForSummary item in sorted)
			{
				Animal animal = item.description.animal;
				// Coins and experience are read from the animal's rewards for the silver and
				// experience types. The badge is computed again here, the same way sortComparator
				// does, and the other stats reach the view already formatted as text.
				descriptions.Add(new ViewHuntedAnimal.AnimalDescription
				{
					animal = animal,
					isBoss = animal.isBoss,
					coins = AnimalsUtils.getAmountOfRewards(item.rewards, Model.SpecialType.SILVER).ToString(),
					exp = AnimalsUtils.getAmountOfRewards(item.rewards, Model.SpecialType.EXPERIENCE).ToString(),
					damage = Model.PlayerScoreUtils.getTextDamage(item.description.damage),
					distance = Model.PlayerScoreUtils.getTextDistance(item.description.distance),
					weight = Model.PlayerScoreUtils.getTextWeight(item.description.weight),
					points = Extensions.formatPts(item.description.points),
					target = item.description.target,
					badge = AnimalsUtils.calculateBadge(item),
					hunted = item.description,
					recordMonth = RankingUtils.getNumForCurrentMonth()
				});
			}
			view.setAnimals(descriptions);
		}

		private void disposeUI()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}
		}

		public override void hide()
		{
			base.hide();
			view.visible = false;
		}

		public override void unhide()
		{
			view.visible = true;
			base.unhide();
		}

		private void onUserAction(ViewHuntedAnimal.UserAction action)
		{
			// Ignores the action when ShouldAcceptInput refuses it; only accepted actions refresh
			// the input timestamp.
			if (!ShouldAcceptInput())
			{
				return;
			}
			UpdateLastInputTimestamp();
			switch (action.action)
			{
			case ViewHuntedAnimal.UserAction.EAction.INFO:
			{
				// These are fixed filters captured by the ranking callback below: no country
				// filter and time filter 0, together with the region of the hunt location.
				bool showFriends = false;
				int filterTime = 0;
				Locations.Region region = m_startParameter.location.Region;
				// The share text puts the species name, wrapped in a color tag, into the localized
				// template's {animal} placeholder.
				pushState<StateShowHuntedAnimal>(new StartParameterStateShowHuntedAnimal
				{
					scoreValue = action.description.hunted.points,
					isBoss = action.description.animal.isBoss,
					hunted = action.description.hunted,
					badge = action.description.badge,
					recordMonth = RankingUtils.getNumForCurrentMonth(),
					showContinue = false,
					showShare = true,
					shareText = Common.GetText("window.hunted.animal.ranking").Replace("{animal}", "<color=#f39f00>" + action.description.hunted.animal.Species.Name + "</color>"),
					onShowRanking = delegate
					{
						// Boss animals open the BOSS tab and others the ANIMALS tab, filtered to
						// the player's rank. The continue button appears only when
						// displayPlayButton is true, and it pops the top state.
						pushState<StateAnimalRanking>(new StartParameterBaseStateRanking
						{
							eTab = ((!action.description.animal.isBoss) ? ViewRanking.ETab.ANIMALS : ViewRanking.ETab.BOSS),
							filterRank = PlayerInfo.Get.rank,
							filterCountry = showFriends,
							filterTime = filterTime,
							regionToShow = region,
							species = action.description.animal.Species,
							showContinue = m_startParameter.displayPlayButton,
							onContinue = delegate
							{
								popCurrentState(false);
							}
						});
					}
				});
				break;
			}
			}
		}

		protected override void onClickReturn()
		{
			base.onClickReturn();
			popCurrentState(false);
		}

		/// <summary>
		/// Puts animals with a badge before those without, higher badge enum values first, and
		/// falls back to points in descending order. Example: if x has no badge and y has one, the
		/// result is 1 and y comes first. With no badges, x at 50 points and y at 80 points give
		/// Sign(30) = 1, so y again comes first.
		/// </summary>
		private int sortComparator(HuntedAnimalForSummary x, HuntedAnimalForSummary y)
		{
			EBadge? badgeX = AnimalsUtils.calculateBadge(x);
			EBadge? badgeY = AnimalsUtils.calculateBadge(y);
			int pointsOrder = Math.Sign(y.description.points - x.description.points);
			if (!badgeY.HasValue && !badgeX.HasValue)
			{
				return pointsOrder;
			}
			if (!badgeX.HasValue)
			{
				return 1;
			}
			if (!badgeY.HasValue)
			{
				return -1;
			}
			// Positive when y's badge has the larger enum value, which places y first.
			int badgeOrder = badgeY.Value - badgeX.Value;
			if (badgeOrder != 0)
			{
				Log.Info("compared " + badgeY.Value + " vs " + badgeX.Value + " -> " + badgeOrder);
				return badgeOrder;
			}
			return pointsOrder;
		}
	}
}
