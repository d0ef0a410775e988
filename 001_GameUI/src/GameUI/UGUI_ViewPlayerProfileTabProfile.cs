using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Profile tab of the player profile: the player's statistics, cups, favourite weapon and best
	/// animal. A click on the cups button or on the weapon goes out through m_actionListeners.
	/// </summary>
	public class UGUI_ViewPlayerProfileTabProfile : UGUI_PlayerProfileTabProfile
	{
		public delegate void OnUserAction(UserAction action);

		public class UserAction
		{
			public enum EAction
			{
				CLICK_CUPS,
				CLICK_WEAPON,
			}

			public EAction action;
			public Items.Weapon clickedWeapon;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}

		public OnUserAction m_actionListeners;

		private PlayerProfile.ClientSidePlayerProfileResponse m_profile_parameters;
		private bool m_dirty_profile_parameters;
		private bool m_isCurrentPlayer;

		public UGUI_ViewPlayerProfileTabProfile()
		{
		}

		public PlayerProfile.ClientSidePlayerProfileResponse profileParameters
		{
			get { return m_profile_parameters; }
			set
			{
				m_profile_parameters = value;
				m_dirty_profile_parameters = true;
				invalidateProperties();
			}
		}

		public bool isCurrentPlayer
		{
			get { return m_isCurrentPlayer; }
			set { m_isCurrentPlayer = value; }
		}

		public override void createChildren()
		{
			base.createChildren();

			m_stat_accuracy.m_label_name.text = Model.Common.GetText("profile.stats.accuracy");
			m_stat_hunted_animals.m_label_name.text = Model.Common.GetText("profile.stats.hunted.animals");
			m_stat_heart_shots.m_label_name.text = Model.Common.GetText("profile.stats.heart.shots");
			m_stat_tournaments.m_label_name.text = Model.Common.GetText("profile.stats.tournaments");
			m_stat_free_hunts.m_label_name.text = Model.Common.GetText("profile.stats.free.hunts");
			m_stat_run_hunts.m_label_name.text = Model.Common.GetText("profile.stats.run.hunts");

			m_button_goblets.addEventListener(UGUI_Event.EType.eClick, onClickCups);
			m_icon_weapon.mouse_opaque = true;
			m_icon_weapon.generate_click = true;
			m_icon_weapon.addEventListener(UGUI_Event.EType.eClick, onClickWeapon);

			m_dirty_profile_parameters = true;
			invalidateProperties();
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirty_profile_parameters && m_stat_accuracy != null)
			{
				m_dirty_profile_parameters = false;
				refreshProfile();
			}
		}

		private void refreshProfile()
		{
			PlayerProfile.ClientSidePlayerProfileResponse p = m_profile_parameters;
			if (p == null)
			{
				string empty = UGUI_ViewPlayerProfile.getEmptyText();
				m_stat_accuracy.m_label_value.text = empty;
				m_stat_hunted_animals.m_label_value.text = empty;
				m_stat_heart_shots.m_label_value.text = empty;
				m_stat_tournaments.m_label_value.text = empty;
				m_stat_free_hunts.m_label_value.text = empty;
				m_stat_run_hunts.m_label_value.text = empty;
				m_label_golden_goblet_amount.text = "0";
				m_label_silver_goblet_amount.text = "0";
				m_label_bronze_goblet_amount.text = "0";
				m_icon_weapon.visible = false;
				m_icon_animal.visible = false;
				m_label_points.text = empty;
				return;
			}

			m_stat_accuracy.m_label_value.text = p.accuracy_percent.ToString() + "%";
			m_stat_hunted_animals.m_label_value.text = p.hunted_animals.ToString();
			m_stat_heart_shots.m_label_value.text = p.hearth_shots.ToString();
			m_stat_tournaments.m_label_value.text = string.Format("{0} / {1} / {2}", p.first_in_tournaments, p.second_in_tournaments, p.third_in_tournaments);
			m_stat_free_hunts.m_label_value.text = p.free_hunts.ToString();
			m_stat_run_hunts.m_label_value.text = p.run_hunts.ToString();

			// Gold, silver and bronze cups are the cups won at positions 1, 2 and 3.
			m_label_golden_goblet_amount.text = p.numCupsAtPosition(1).ToString();
			m_label_silver_goblet_amount.text = p.numCupsAtPosition(2).ToString();
			m_label_bronze_goblet_amount.text = p.numCupsAtPosition(3).ToString();

			if (p.favourite_weapon != null)
			{
				m_icon_weapon.visible = true;
				m_icon_weapon.setWeapon(p.favourite_weapon, UGUI_DelayedWeaponIcon.IconSize.HUGE);
			}
			else
			{
				m_icon_weapon.visible = false;
			}

			if (p.best_animal != null)
			{
				m_icon_animal.visible = true;
				m_icon_animal.path = p.best_animal.animal.getPathToIcon();
				m_label_points.text = p.best_animal.points.formatPts("0.00");
			}
			else
			{
				m_icon_animal.visible = false;
				m_label_points.text = UGUI_ViewPlayerProfile.getEmptyText();
			}
		}

		private void onClickCups(UGUI_Event ugui_event)
		{
			if (m_actionListeners != null)
			{
				m_actionListeners(new UserAction(UserAction.EAction.CLICK_CUPS));
			}
		}

		private void onClickWeapon(UGUI_Event ugui_event)
		{
			if (m_actionListeners != null && m_profile_parameters != null && m_profile_parameters.favourite_weapon != null)
			{
				m_actionListeners(new UserAction(UserAction.EAction.CLICK_WEAPON) { clickedWeapon = m_profile_parameters.favourite_weapon });
			}
		}
	}
}
