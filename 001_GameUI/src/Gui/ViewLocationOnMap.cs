/*
 * Shows one location as a clickable marker on the region map and reports clicks to a listener. The
 * constructor stores the location, derives the marker's display state, then fills either the quest
 * progress or the challenge progress panel, the lock level, icon, name and tooltip. Display state
 * comes from the airport, selected, lock and premium flags and decides which frames are visible.
 * The selected property re-derives that state, and the tooltip and click report both read it, so
 * the current selection and lock status decide what the user sees and which action is sent.
 */
namespace Gui
{
	using Locations;
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	using Object = UnityEngine.Object;
	
	public class ViewLocationOnMap : ViewBase<ViewConnectorLocationOnMap>
	{
		public OnUserAction onUserAction;

		public delegate void OnUserAction(UserAction action);

		/// <summary>
		/// Payload passed to onUserAction: SECOND_CLICK when this view was already selected at
		/// click time, CLICK otherwise, plus the view that was clicked.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK,
				SECOND_CLICK
			}
			public EAction action;
			public ViewLocationOnMap sender;
		}

		private Locations.Location m_location;

		/// <summary>
		/// This is the real state depending on all props set on some location and on the map.
		/// </summary>
		private LocationGuiState m_guiState;

		/// <summary>
		/// Changed only through the selected property, so each change also re-derives m_guiState
		/// and the visible frames.
		/// </summary>
		private bool m_selected;

		public ViewLocationOnMap(Locations.Location a_location, Transform parentTransform) : base("GUI/RegionMap/LocationOnMap", GuiUtils.SortLayer.MAIN, parentTransform)
		{
			m_location = a_location;
			m_selected = false;
			connector.namedUI.customName = location.Xmlid;
			// Must run after m_location is assigned, because it reads the location's flags to pick
			// the state frames.
			updateGuiState();

			// Quest progress is the default panel; it is swapped for challenge progress below only
			// when the adventure is accomplished and a challenge is available.
			connector.challengesWrapper.SetActive(false);
			connector.questProgressWrapper.SetActive(true);

			if (location.adventure != null)
			{
				if (location.isAdventureAccomplished() && location.isChallengeAvailable())
				{
					// Every bar starts grey, then the first min(3, milestone) bars turn white:
					// milestone 1 lights one bar, and milestone 5 lights all three.
					foreach(Image progressBar in connector.challengeProgressBars)
					{
						progressBar.color = new Color(0.3f, 0.3f, 0.3f);
					}
					for(int i = 0; i < Math.Min(3, location.getChallenge().milestone); i++)
					{
						connector.challengeProgressBars[i].color = Color.white;
					}


					// For a real challenge the commission list is hidden, and the challenge marker
					// shows unless the state is SKIPPED_END, SUCCESS_END or FAILURE_END.
					if(location.getChallenge().isChallenge())
					{
						connector.commissions.SetActive(false);
						ClientConnection.EnumTypes.EChallengeState state = location.getChallenge().state;
						connector.challenge.SetActive(
							!(
								state == ClientConnection.EnumTypes.EChallengeState.SKIPPED_END
								|| state == ClientConnection.EnumTypes.EChallengeState.SUCCESS_END
								|| state == ClientConnection.EnumTypes.EChallengeState.FAILURE_END
							)
						);
					}
					else
					{
						// Otherwise the tasks are commissions, and each accomplished task i gets
						// the success icon in slot i, so challengeCommissionProgress needs at
						// least as many slots as there are tasks.
						for(int i = 0; i < location.getChallenge().tasks.Length; i++)
						{
							if(location.getChallenge().tasks[i].state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
							{
								connector.challengeCommissionProgress[i].sprite = Utils.ResourcesLoad<Sprite>("guiImages/RegionMap/Challenges/list_icon_success", false);
							}
						}
						connector.challenge.SetActive(false);
					}
					
					connector.challengesWrapper.SetActive(true);
					connector.questProgressWrapper.SetActive(false);
				}
				else
				{
					// Shows tasks done over total, in both text fields; for example 2 of 5 tasks
					// done gives "2 / 5".
					string message = location.adventure.tasksAccomplished.ToString() + " / " + location.adventure.tasksInOrder.Count.ToString();
					connector.questProgress1.text =
						connector.questProgress2.text =
							message;
				}
			}

			if(location.isAirport)
			{
				connector.questProgressWrapper.gameObject.SetActive(false);
			}

			// The level requirement is nullable, so the locked-level label is only filled when a
			// required level exists.
			if(location.requirements.level !=null)
			{
				connector.lockedLevel.text = location.requirements.level.Value.ToString();
			}

			connector.icon.path = location.getPathToMainIcon();
			// Airports are drawn by their own state frame, so the main icon is hidden for them.
			connector.icon.gameObject.SetActive(m_guiState != LocationGuiState.AIRPORT);

			// All state frames share one handler, and only the active frame is visible, so a click
			// behaves the same in every state.
			connector.stateOpenNonPremium.onClick.AddListener(onClick);
			connector.stateOpenPremium.onClick.AddListener(onClick);
			connector.stateSelectedNonPremium.onClick.AddListener(onClick);
			connector.stateSelectedPremium.onClick.AddListener(onClick);
			connector.stateLocked.onClick.AddListener(onClick);

			connector.locationName1.text =
				connector.locationName2.text =
					Model.Common.GetText(location.Xmlid + ".name.on.map");
			// The tooltip is built when requested, so it reflects m_guiState at that moment rather
			// than at construction.
			connector.tooltip.createTooltip = createTooltip;
			connector.tooltip.onClick.AddListener(onClick);
			connector.namedUI.customName = location.Xmlid;
		}

		public Locations.Location location { get { return m_location;} }

		/// <summary>
		/// Update the m_guiState depending on all relevant properties of this location
		/// </summary>
		private void updateGuiState()
		{
			// Airport wins over everything; otherwise, within the selected and the unselected
			// branch, a level lock wins over other locks and locks win over premium, so a selected
			// premium location that is level-locked becomes SELECTED_LOCKED_BY_LEVEL.
			if(location.isAirport)
			{
				m_guiState = LocationGuiState.AIRPORT;
			}
			else if(m_selected)
			{
				if(location.isLockedByLevel)
				{
					m_guiState = LocationGuiState.SELECTED_LOCKED_BY_LEVEL;
				}
				else if(location.isLocked())
				{
					m_guiState = LocationGuiState.SELECTED_LOCKED;
				}
				else if(location.premium)
				{
					m_guiState = LocationGuiState.SELECTED_PREMIUM;
				}
				else
				{
					m_guiState = LocationGuiState.SELECTED_NON_PREMIUM;
				}
			}
			else
			{
				if(location.isLockedByLevel)
				{
					m_guiState = LocationGuiState.LOCKED_BY_LEVEL;
				}
				else if(location.isLocked())
				{
					m_guiState = LocationGuiState.LOCKED;
				}
				else if(location.premium)
				{
					m_guiState = LocationGuiState.OPEN_PREMIUM;
				}
				else
				{
					m_guiState = LocationGuiState.OPEN_NON_PREMIUM;
				}
			}
			// The selected locked states have no frame of their own: they reuse the selected
			// non-premium frame and add the locked frame over it.
			connector.stateSelectedPremium.gameObject.SetActive(m_guiState == LocationGuiState.SELECTED_PREMIUM);
			connector.stateSelectedNonPremium.gameObject.SetActive(m_guiState == LocationGuiState.SELECTED_NON_PREMIUM
				|| m_guiState == LocationGuiState.SELECTED_LOCKED_BY_LEVEL
				|| m_guiState == LocationGuiState.SELECTED_LOCKED);
			connector.stateOpenPremium.gameObject.SetActive(m_guiState == LocationGuiState.OPEN_PREMIUM);
			connector.stateOpenNonPremium.gameObject.SetActive(m_guiState == LocationGuiState.OPEN_NON_PREMIUM);
			connector.stateLocked.gameObject.SetActive(m_guiState == LocationGuiState.LOCKED_BY_LEVEL
				|| m_guiState == LocationGuiState.LOCKED
				|| m_guiState == LocationGuiState.SELECTED_LOCKED_BY_LEVEL
				|| m_guiState == LocationGuiState.SELECTED_LOCKED);

			connector.lockedByLevelWrapper.SetActive(m_guiState == LocationGuiState.LOCKED_BY_LEVEL || m_guiState == LocationGuiState.SELECTED_LOCKED_BY_LEVEL);
			connector.lockedByPreviousWrapper.SetActive(m_guiState == LocationGuiState.LOCKED || m_guiState == LocationGuiState.SELECTED_LOCKED);
			// The lock icon is hidden only while a locked location is selected; the level and
			// previous-location wrappers above stay visible in those states.
			connector.lockedIconWrapper.gameObject.SetActive(m_guiState != LocationGuiState.SELECTED_LOCKED_BY_LEVEL && m_guiState != LocationGuiState.SELECTED_LOCKED);
			
			connector.stateAirport.gameObject.SetActive(m_guiState == LocationGuiState.AIRPORT);

			connector.activeNameWrapper.SetActive(
				m_guiState == LocationGuiState.SELECTED_PREMIUM
					|| m_guiState == LocationGuiState.SELECTED_NON_PREMIUM
					|| m_guiState == LocationGuiState.SELECTED_LOCKED_BY_LEVEL
					|| m_guiState == LocationGuiState.SELECTED_LOCKED
			   );

			if(location.isAirport)
			{
				connector.questProgressWrapper.SetActive(false);
			}
		}


		/// <summary>
		/// Assigning the current value does nothing; a change updates m_selected and re-derives the
		/// display state and frames.
		/// </summary>
		public bool selected
		{
			get
			{
				return m_selected;
			}
			set
			{
				if(m_selected != value)
				{
					m_selected = value;
					updateGuiState();
				}
			}
		}

		public override void dispose()
		{
			base.dispose();
		}

		/// <summary>
		/// The first four values are the selected variants of the next four, which updateGuiState
		/// picks from by m_selected; AIRPORT ignores selection.
		/// </summary>
		private enum LocationGuiState
		{
			SELECTED_PREMIUM,
			SELECTED_NON_PREMIUM,
			SELECTED_LOCKED_BY_LEVEL,
			SELECTED_LOCKED,
			
			OPEN_PREMIUM,
			OPEN_NON_PREMIUM,
			LOCKED_BY_LEVEL,
			LOCKED,

			AIRPORT
		}

		private void onClick()
		{
			// A click on an already selected view is reported as SECOND_CLICK, which the region
			// map turns into opening the location instead of selecting it.
			onUserAction(new UserAction()
			{
				action = selected ? UserAction.EAction.SECOND_CLICK : UserAction.EAction.CLICK,
				sender = this
			});
		}

		private ITooltip createTooltip()
		{
			// All four locked states get a tooltip with the lock reason as subtitle; every other
			// state gets the name and description only.
			switch (m_guiState)
			{
				case LocationGuiState.SELECTED_LOCKED_BY_LEVEL:
				case LocationGuiState.SELECTED_LOCKED:
				case LocationGuiState.LOCKED_BY_LEVEL:
				case LocationGuiState.LOCKED:
					return new ViewTooltipWithSubtitle(
						location.Name,
						getLockReason(),
						location.Description
					);
				default:
					return new ViewTooltipWithDescription(
						location.Name,
						location.Description,
						GuiUtils.SortLayer.TOOLTIP
					);
			}
		}

		private string getLockReason()
		{
			// Checks run in order and the first unmet one is reported: for a required level of 10
			// and a player at level 8, the text has {level} replaced with "10".
			if(location.requirements.level != null && location.requirements.level.Value > Model.PlayerInfo.Get.expLevel.Num)
			{
				return Model.Common.GetText("location.locked.because.low.level")
					.Replace("{level}", location.requirements.level.Value.ToString())
					;
			}

			if(location.requirements.friends != null && location.requirements.friends.Value > Model.Profile.Friends.Count)
			{
				return Model.Common.GetText("location.locked.because.few.friends")
					.Replace("{friends}", location.requirements.friends.Value.ToString())
					;
			}

			// When no level, friends or items requirement is unmet, the lock is put down to the
			// previous location.
			if(location.requirements.items!= null && !playerHasItems(location.requirements.items))
			{
				return Model.Common.GetText("location.locked.because.no.items");
			}

			return Model.Common.GetText("location.locked.because.previous.location");
		}

		private bool playerHasItems(List<StartNewQuest.ReqItem> items)
		{
			// Entries with no required item are skipped; any required item the player owns zero of
			// makes the result false, and an empty list gives true.
			for(int i = 0; i < items.Count; i++)
			{
				if(items[i].requiredItem != null && Model.PlayerInfo.Get.ownedCount(items[i].requiredItem) == 0)
				{
					return false;
				}
			}
			return true;
		}
	}
}
