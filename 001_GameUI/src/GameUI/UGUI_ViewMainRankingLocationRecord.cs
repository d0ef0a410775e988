/*
 * Renders one main-ranking row for a location: the location's name and icon, with the player's
 * name, avatar, points and weapon. score, locationName and pathToLocationIcon each have a dirty
 * flag that their setter sets, or that onScoreRefresh sets for score. commitProperties applies
 * them in the order score, name, icon. Points and more clicks report locationId, and player clicks
 * report playerId; both are public fields the owner fills in, and every action goes through
 * listenerOnUserAction.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewMainRankingLocationRecord : UGUI_MainRankingLocationRecord
	{
		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER,
				CLICK_MORE,
				CLICK_POINTS
			}
			public EAction action;
			public int locationId;
			public string playerId;
		}

		public delegate void OnUserAction(UserAction action);

		//***********************************

		private Rankings.PositionScore m_score;
		private string m_locationName = string.Empty;
		private PathInAssetBundle m_pathToLocationIcon = new PathInAssetBundle();

		private bool m_dirtyScore = false;
		private bool m_dirtyLocationName = false;
		private bool m_dirtyPathToLocationIcon = false;

		/// <summary>
		/// These are public fields set by the owner, and the click handlers copy them into a
		/// UserAction at click time.
		/// </summary>
		public int locationId;
		public string playerId = string.Empty;
		public OnUserAction listenerOnUserAction;

		//***********************************

		public Rankings.PositionScore score
		{
			get
			{
				return m_score;
			}
			set
			{
				// Reassigning the same score keeps the current subscription and schedules no
				// repaint.
				if(m_score != value)
				{
					if(m_score != null)
					{
						m_score.profile.removeListener(onScoreRefresh);
					}

					m_score = value;

					if(m_score != null)
					{
						m_score.profile.addListener(onScoreRefresh);
					}

					m_dirtyScore = true;

					invalidateProperties();
				}
			}
		}
		
		//********************************
		public string locationName
		{
			get
			{
				return m_locationName;
			}
			set
			{
				if(m_locationName != value)
				{
					m_locationName = value;
					m_dirtyLocationName = true;

					invalidateProperties();
				}
			}
		}

		//************************************
		public PathInAssetBundle pathToLocationIcon
		{
			get
			{
				return m_pathToLocationIcon;
			}
			set
			{
				if(m_pathToLocationIcon != value)
				{
					m_pathToLocationIcon = value;
					m_dirtyPathToLocationIcon = true;

					invalidateProperties();
				}
			}
		}
		//*********************************
		public override void onDestroy()
		{
			if(m_score != null)
			{
				m_score.profile.removeListener(onScoreRefresh);
				m_score = null;
			}

			base.onDestroy();
		}

		//----------------------------------------------------
		public override void createChildren()
		{
			base.createChildren();

			m_icon_weapon.mouse_opaque = true;
			m_icon_weapon.show_tooltip = true;
			m_icon_weapon.tooltip_positioning = new UGUI_Component.TooltipPositioning
			{
				rule_h = UGUI_Component.EPositioning.eCenter,
				rule_v = UGUI_Component.EPositioning.eTop,
				offset_v = -15f
			};

			// Points clicks come from m_label_to_click_points, not from m_label_points, which only
			// displays the value.
			m_label_to_click_points.mouse_opaque = true;
			m_label_to_click_points.generate_click = true;
			m_label_to_click_points.addEventListener(UGUI_Event.EType.eClick, onClickPoints);

			// These are forced dirty so the first commitProperties writes the initial empty name
			// and default icon path. The setters alone would not do this, because they mark dirty
			// only on a change.
			m_dirtyPathToLocationIcon = true;
			m_dirtyLocationName = true;

			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;
			m_label_player_name.mouse_opaque = true;
			m_label_player_name.generate_click = true;
			m_label_player_name.addEventListener(UGUI_Event.EType.eClick, onClickPlayer);

			m_icon_player.mouse_opaque = true;
			m_icon_player.generate_click = true;
			m_icon_player.addEventListener(UGUI_Event.EType.eClick, onClickPlayer);

			m_button_more.addEventListener(UGUI_Event.EType.eClick, onClickMore);
		}

		//------------------------------------------
		private void onClickPoints(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_POINTS, locationId = locationId});
			}
		}

		//---------------------------------------------
		private void onClickPlayer(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_PLAYER, playerId = playerId});
			}
		}

		//--------------------------------------------
		private void onClickMore(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_MORE, locationId = locationId});
			}
		}

		//-------------------------------------------
		private void onScoreRefresh()
		{
			m_dirtyScore = true;
			invalidateProperties();
		}

		//----------------------------------------
		public override void commitProperties()
		{
			base.commitProperties();

			// refreshScore runs first on purpose. For a null score it writes "---" into the
			// location name, and a pending locationName change in the same pass then overwrites
			// it.
			if(m_dirtyScore)
			{
				m_dirtyScore = false;
				refreshScore();
			}

			if(m_dirtyLocationName)
			{
				m_dirtyLocationName = false;

				m_label_location_name.text = locationName;
			}

			if(m_dirtyPathToLocationIcon)
			{
				m_dirtyPathToLocationIcon = false;

				m_icon_location.path = pathToLocationIcon;
			}
		}

		//---------------------------------------
		private void refreshScore()
		{
			if(score != null)
			{
				m_label_player_name.text = RankingUtils.formatPlayerNameForRecord(score.profile.Username);
					
				m_label_points.text = score.DisplayValue;

				// setWeapon is called whenever locationScore exists, even when its weapon is null.
				if(score.locationScore != null)
				{
					m_icon_weapon.setWeapon(score.locationScore.weapon, UGUI_DelayedWeaponIcon.IconSize.SLOT);
				}
			}
			else
			{
				m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
				m_label_points.text = "---";
				m_label_player_name.text = "---";
				m_label_location_name.text = "---";
			}
		}
	}
}
