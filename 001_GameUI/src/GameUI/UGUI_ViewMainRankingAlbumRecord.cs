/*
 * Renders one album ranking row: player name, avatar, position, points and the player's favourite
 * weapon, whose name appears in a tooltip. Unlike the animal and location records, the score
 * setter ignores reassignment of the same score. commitProperties also refreshes the score fields
 * before the current-player styling. Player and points clicks report the public playerId field,
 * which is set independently of score, and weapon clicks report the favourite weapon Id. onDestroy
 * detaches the profile subscription before the base teardown runs.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewMainRankingAlbumRecord : UGUI_MainRankingAlbumRecord
	{
		public class UserAction
		{
			public enum EAction
			{
				CLICK_PLAYER,
				CLICK_POINTS,
				CLICK_WEAPON
			}
			public EAction action;
			public int locationId;
			public string playerId;
			public int weaponId;
		}

		public delegate void OnUserAction(UserAction action);

		//***********************************
		public string playerId = string.Empty;
		public bool m_isCurrentPlayer;
		private Rankings.PositionScore m_score;

		/// <summary>
		/// It starts true so the first commitProperties applies the default styling even if
		/// isCurrentPlayer is never assigned.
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
				// Because of the equality check, reassigning the same score keeps the existing
				// subscription and schedules no repaint.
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
			m_icon_weapon.callback_on_create_tooltip += OnCreateWeaponTooltip;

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

			m_icon_weapon.addEventListener(UGUI_Event.EType.eClick, onClickWeapon);
		}

		//------------------------------------------
		private void onClickPoints(UGUI_Event ugui_event)
		{
			if(listenerOnUserAction != null)
			{
				// playerId comes from the public field, not from score.profile, so it is only as
				// current as the owner keeps it.
				listenerOnUserAction(new UserAction{action = UserAction.EAction.CLICK_POINTS, playerId = playerId});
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
		
		private void onClickWeapon(UGUI_Event ugui_event)
		{
			// No action is raised when the score or its favourite weapon is missing, so the
			// listener never receives a CLICK_WEAPON without a real weapon Id from this row.
			if(listenerOnUserAction != null && score != null && score.favoriteWeapon != null)
			{
				listenerOnUserAction(new UserAction
				{
					action = UserAction.EAction.CLICK_WEAPON, weaponId = score.favoriteWeapon.Id
				});
			}
		}

		//-------------------------------------------
		private void onScoreRefresh()
		{
			m_dirtyScore = true;
			invalidateProperties();
		}

		//-----------------------------------------------
		private UGUI_ToolTip OnCreateWeaponTooltip(UGUI_Component.TooltipPositioning positioning)
		{
			// Writes the weapon name into the icon's tooltip_text and then returns a hidden,
			// non-mouse-opaque tooltip carrying the given positioning. Returning null when there
			// is no favourite weapon means no tooltip object is produced.
			if(score.favoriteWeapon != null)
			{
				m_icon_weapon.tooltip_text = score.favoriteWeapon.Name;
			}
			else
			{
				return null;
			}

			var tooltip = new UGUI_TooltipLH();
			tooltip.visible = false;
			tooltip.mouse_opaque = false;
			tooltip.zet_order = 100;
			tooltip.tooltip_owner_positioning = positioning;
			return tooltip;
		}
		
		//---------------------------------
		public override void commitProperties()
		{
			base.commitProperties();

			if(m_dirtyScore)
			{
				m_dirtyScore = false;
				refreshScore();
			}

			if(m_dirtyIsCurrentPlayer)
			{
				m_dirtyIsCurrentPlayer = false;

				m_icon_pattern.visible = isCurrentPlayer;

				Color fontColor = isCurrentPlayer ? new Color32(255, 167, 0, 255) : new Color32(255, 255, 255, 255);

				m_label_position.content_color = fontColor;
				m_label_player_name.content_color = fontColor;
				m_label_points.content_color = fontColor;
			}
		}

		//------------------------------------
		private void refreshScore()
		{
			if(score != null)
			{
				m_label_player_name.text = RankingUtils.formatPlayerNameForRecord(score.profile.Username);
					
				m_label_points.text = score.DisplayValue;
				// The position is shown unchanged, with no 1000+ substitution, so a position of 0
				// displays as "0".
				m_label_position.text = score.position.ToString();

				if(score.favoriteWeapon != null)
				{
					m_icon_weapon.path = score.favoriteWeapon.getPathToIconSlot();
				}
			}
			else
			{
				// Only the avatar, points and name are reset here; the position label keeps its
				// current text.
				m_icon_player.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar");
				m_label_points.text = "---";
				m_label_player_name.text = "---";
			}

		}
	}
}
