/*
 * Renders one animal ranking row: position, player name, avatar, points and hunting weapon, with a
 * points tooltip built on demand. The score setter subscribes onScoreRefresh to the score's
 * profile, so both a new score and a profile change set m_dirtyScore and invalidate.
 * commitProperties then applies the current-player styling first and the score fields second.
 * Clicks on the name, avatar, points label, more button and weapon icon become UserAction objects,
 * which go to listenerOnUserAction when it is set. onDestroy detaches the profile subscription.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewAnimalRankingRecord : UGUI_AnimalRankingRecord
	{
		/// <summary>
		/// This is the payload handed to the listener. CLICK_WEAPON fills only clickedWeaponID,
		/// while CLICK_PLAYER, CLICK_MORE and CLICK_POINTS fill score and isCurrentPlayer.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER,
				CLICK_MORE,
				CLICK_POINTS,
				CLICK_WEAPON
			}
			public EAction action;
			public Rankings.PositionScore score;
			public bool isCurrentPlayer;
			public int clickedWeaponID;
		}

		public delegate void OnUserAction(UserAction action);

		//***********************************

		public bool m_isCurrentPlayer;
		private Rankings.PositionScore m_score;

		/// <summary>
		/// It starts true so that the first commitProperties applies the pattern visibility and
		/// colours for the default false value, even if isCurrentPlayer is never assigned.
		/// </summary>
		private bool m_dirtyIsCurrentPlayer = true;
		private bool m_dirtyScore = false;

		public OnUserAction listenerOnUserAction;

		//***********************************

		public bool isCurrentPlayer
		{
			get
			{
				return m_isCurrentPlayer;
			}
			set
			{
				if(m_isCurrentPlayer != value)
				{
					m_isCurrentPlayer = value;
					m_dirtyIsCurrentPlayer = true;

					invalidateProperties();
				}
			}
		}
		
		//********************************
		public Rankings.PositionScore score
		{
			get
			{
				return m_score;
			}
			set
			{
				// There is no equality check, so assigning the same score again still removes and
				// re-adds onScoreRefresh and forces a full refreshScore on the next commit.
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

		//*********************************
		public override void onDestroy()
		{
			base.onDestroy();

			// Removes the subscription made in the score setter and drops the reference.
			if(m_score != null)
			{
				m_score.profile.removeListener(onScoreRefresh);
				m_score = null;
			}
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

			m_label_points.mouse_opaque = true;
			m_label_points.generate_click = true;
			m_label_points.addEventListener(UGUI_Event.EType.eClick, onClickPoints);
			m_label_points.show_tooltip = true;
			m_label_points.tooltip_positioning = new UGUI_Component.TooltipPositioning
			{
				rule_h = UGUI_Component.EPositioning.eCenter,
				offset_h = 0,
				rule_v = UGUI_Component.EPositioning.eTop,
				offset_v = -15f
			};
			// The points tooltip is not built in advance; onCreatePointsTooltip produces it
			// through this callback each time one is needed.
			m_label_points.callback_on_create_tooltip += onCreatePointsTooltip;

			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;
			m_label_player_name.mouse_opaque = true;
			m_label_player_name.generate_click = true;
			m_label_player_name.addEventListener(UGUI_Event.EType.eClick, onClickPlayer);

			m_icon_player.mouse_opaque = true;
			m_icon_player.generate_click = true;
			m_icon_player.addEventListener(UGUI_Event.EType.eClick, onClickPlayer);

			m_button_more.addEventListener(UGUI_Event.EType.eClick, onClickMore);

			m_icon_weapon.mouse_opaque = true;
			m_icon_weapon.generate_click = true;
			m_icon_weapon.addEventListener(UGUI_Event.EType.eClick, onClickWeapon);
		}

		//-----------------------------------------
		private void onClickWeapon(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				// Stays 0 when there is no score, when the score has neither hunted nor
				// locationScore, or when the hunted entry has no weapon.
				int weaponID = 0;

				// hunted takes precedence. When hunted is present, locationScore is not consulted,
				// even if hunted has no weapon.
				if(score != null && score.hunted != null)
				{
					if(score.hunted.weapon != null)
					{
						weaponID = score.hunted.weapon.Id;
					}
				}
				else if(score != null && score.locationScore != null)
				{
					weaponID = score.locationScore.weapon.Id;
				}

				listenerOnUserAction(new UserAction {action = UserAction.EAction.CLICK_WEAPON, clickedWeaponID = weaponID});
			}
		}

		//--------------------------------------------
		private void onClickMore(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_MORE, score = score, isCurrentPlayer = isCurrentPlayer});
			}
		}

		//---------------------------------------------
		private void onClickPlayer(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_PLAYER, score = score, isCurrentPlayer = isCurrentPlayer});
			}
		}

		//------------------------------------------
		private void onClickPoints(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_POINTS, score = score,  isCurrentPlayer = isCurrentPlayer});
			}
		}

		//-------------------------------------------
		private void onScoreRefresh()
		{
			m_dirtyScore = true;
			invalidateProperties();
		}

		//-----------------------------------------------
		private UGUI_ToolTip onCreatePointsTooltip(UGUI_Component.TooltipPositioning positioning)
		{
			UGUI_ViewPointsTooltip tooltip = new UGUI_ViewPointsTooltip();

			// Without a score or hunted data the tooltip is returned with its value labels left unset.
			if(score != null && score.hunted != null)
			{
				tooltip.setLabelText("m_label_base_pts_value", score.hunted.basePoints.formatPts("0.00"));
				tooltip.setLabelText("m_label_damage_value", score.hunted.damageFactor.formatDamageFactor("0.00"));
				tooltip.setLabelText("m_label_distance_value", score.hunted.distanceFactor.formatDistanceFactor("0.00"));
				tooltip.setLabelText("m_label_pts_value", score.hunted.points.formatPts("0.00"));
			}

			return tooltip;
		}
		
		//---------------------------------
		public override void commitProperties()
		{
			base.commitProperties();

			if(m_dirtyIsCurrentPlayer)
			{
				m_dirtyIsCurrentPlayer = false;

				m_icon_pattern.visible = isCurrentPlayer;

				// The current player's position, name and points use the alternate colour, and
				// every other row uses white.
				Color fontColor = isCurrentPlayer ? new Color32(255, 167, 0, 255) : new Color32(255, 255, 255, 255);

				m_label_position.content_color = fontColor;
				m_label_player_name.content_color = fontColor;
				m_label_points.content_color = fontColor;
			}

			if(m_dirtyScore)
			{
				m_dirtyScore = false;
				refreshScore();
			}
		}

		//-----------------------------------------
		private void refreshScore()
		{
			if(score == null)
			{
				m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
				m_label_points.text = "---";
				m_label_player_name.text = "---";
				m_label_position.text = "---";
			}
			else
			{
				m_label_points.text = score.DisplayValue;
				m_label_player_name.text = RankingUtils.formatPlayerNameForRecord(score.profile.Username);

				// Positions of 0 or below are shown as 1000+. For example, position 7 shows "7"
				// and position 0 shows "1000+".
				if(score.position > 0)
				{
					m_label_position.text = score.position.ToString();
				}
				else 
				{
					m_label_position.text = "1000+";
				}


				// Without a hunted weapon, m_icon_weapon is not touched here and keeps its current
				// image.
				if(score.hunted != null && score.hunted.weapon != null)
				{
					m_icon_weapon.setWeapon(score.hunted.weapon, UGUI_DelayedWeaponIcon.IconSize.SLOT);
				}
			}
		}
	}
}
