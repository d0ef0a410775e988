/*
 * Renders one location ranking row: position, player name, avatar, points and weapon. The score
 * setter ties onScoreRefresh to the score's profile, and both setters set dirty flags and call
 * invalidateProperties. commitProperties applies the current-player styling before it repaints the
 * score fields. Clicks on the name, avatar, points label and weapon icon become UserAction objects
 * that carry the profile's PortalId, plus a weapon Id for weapon clicks, and go to
 * listenerOnUserAction. onDestroy detaches the profile subscription.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewLocationRankingRecord : UGUI_LocationRankingRecord
	{
		/// <summary>
		/// Unlike the animal record, each action identifies the player by the string playerId
		/// rather than carrying the whole score.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER,
				CLICK_WEAPON,
				CLICK_POINTS
			}
			public EAction action;
			public string playerId;
			public int weaponId;
		}

		public delegate void OnUserAction(UserAction action);

		//***********************************

		public bool m_isCurrentPlayer;
		private Rankings.PositionScore m_score;

		/// <summary>
		/// It starts true so the default styling is written on the first commitProperties without
		/// any assignment.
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
				// The old subscription is removed before the new one is added, so a row reused for
				// another score stops reacting to the previous profile.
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
			m_icon_weapon.generate_click = true;
			m_icon_weapon.show_tooltip = true;
			m_icon_weapon.tooltip_positioning = new UGUI_Component.TooltipPositioning
			{
				rule_h = UGUI_Component.EPositioning.eCenter,
				rule_v = UGUI_Component.EPositioning.eTop,
				offset_v = -15f
			};
			m_icon_weapon.addEventListener(UGUI_Event.EType.eClick, onClickWeapon);

			m_label_points.mouse_opaque = true;
			m_label_points.generate_click = true;
			m_label_points.addEventListener(UGUI_Event.EType.eClick, onClickPoints);

			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;
			m_label_player_name.mouse_opaque = true;
			m_label_player_name.generate_click = true;
			m_label_player_name.addEventListener(UGUI_Event.EType.eClick, onClickPlayer);

			m_icon_player.mouse_opaque = true;
			m_icon_player.generate_click = true;
			m_icon_player.addEventListener(UGUI_Event.EType.eClick, onClickPlayer);
		}

		//------------------------------------------
		private void onClickPoints(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				// playerId is read from score at click time, so it follows the most recent score
				// assignment.
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_POINTS, playerId = score.profile.PortalId});
			}
		}

		//---------------------------------------------
		private void onClickPlayer(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_PLAYER, playerId = score.profile.PortalId});
			}
		}

		//--------------------------------------
		private void onClickWeapon(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				// Both ids are read at click time from the current score: the player from its
				// profile and the weapon from its hunted entry.
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_WEAPON, playerId = score.profile.PortalId, weaponId = score.hunted.weapon.Id});
			}
		}

		//-------------------------------------------
		private void onScoreRefresh()
		{
			m_dirtyScore = true;
			invalidateProperties();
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
				// other rows use white.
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

		//----------------------------------------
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

				// Example: position 12 shows "12", while 0 or a negative position shows "1000+".
				if(score.position > 0)
				{
					m_label_position.text = score.position.ToString();
				}
				else 
				{
					m_label_position.text = "1000+";
				}

				// The weapon icon changes only when the location score carries a weapon. Otherwise
				// it keeps its current image.
				if(score.locationScore != null && score.locationScore.weapon != null)
				{
					m_icon_weapon.setWeapon(score.locationScore.weapon, UGUI_DelayedWeaponIcon.IconSize.SLOT);
				}
			}
		}
	}
}
