/*
 * Adds behavior to the quest recommendations window. Clicks on the play button and weapon-upgrade
 * requests are reported as UserAction objects through the onUserAction delegate. Setting
 * weaponItem or weaponRequirements only marks a dirty flag and calls invalidateProperties.
 * commitProperties later applies the changes to the weapon display and the requirements widget,
 * then clears the flags.
 */
using ClientConnection;
using GameUI;
using Model;
using UGUI;

namespace GameUI
{  
	public class UGUI_ViewQuestRecommendationsWindow : UGUI_QuestRecommendationsWindow
	{       
		/// <summary>
		/// When this is null, clicks are ignored; both handlers check it before calling.
		/// </summary>
		public OnUserAction onUserAction = null;      

		Items.Item m_weaponItem = null;
		bool m_dirtyWeaponItem = false;
		bool m_dirtyWeaponRequirements = false;

		System.Collections.Generic.List<StartNewQuest.RequirementsMet> m_weaponRequirements = new System.Collections.Generic.List<StartNewQuest.RequirementsMet>();

		private void onClickStart(UGUI_Event ev)
		{
			// Stops the click from reaching parent components before the start action is reported.
			ev.stop_propagation = true;

			if(onUserAction != null)
			{
				onUserAction(new UserAction(UserAction.EAction.START));
			}
		}

		public Items.Item weaponItem
		{
			get { return m_weaponItem; }
			set 
			{ 
				// Assigning the same item again marks nothing dirty.
				if(m_weaponItem != value)
				{
					m_weaponItem = value;
					m_dirtyWeaponItem = true;
					invalidateProperties();
				}
			}
		}

		public System.Collections.Generic.List<StartNewQuest.RequirementsMet> weaponRequirements
		{
			get 
			{ 
				return m_weaponRequirements;
			}
			set 
			{
				// Copies into the window's own list, so later edits to the caller's list are not
				// seen. A null value makes AddRange throw.
				m_weaponRequirements.Clear();
				m_weaponRequirements.AddRange(value);
				m_dirtyWeaponRequirements = true;
				invalidateProperties();
			}
		}

		public override void createChildren ()
		{
			base.createChildren ();
			m_weapon_display.show_tooltip = true;
			m_button_play.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickStart));
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if(m_dirtyWeaponItem)
			{
				m_dirtyWeaponItem = false;
				if(weaponItem != null)
				{
					m_weapon_display.tooltip_text = weaponItem.Name;
					m_weapon_display.m_item_display.path = weaponItem.getPathToIconSlot();
				}
				else
				{
					// With no item, the icon is cleared with an empty path, while the tooltip text
					// keeps its previous value.
					m_weapon_display.m_item_display.path = new PathInAssetBundle();
				}
			}

			if(m_dirtyWeaponRequirements)
			{
				m_dirtyWeaponRequirements = false;
				refreshWeaponRequirements();
			}
		}

		private void onClickUpgradeWeapon(StartNewQuest.ReqField field)
		{
			if(onUserAction != null)
			{
				onUserAction(new UserAction(UserAction.EAction.UPGRADE_WEAPON) { reqField = field});
			}
		}

		private void refreshWeaponRequirements()
		{
			m_requirements_widget.setOnClickUpgradeWeaponCallback(onClickUpgradeWeapon);
			m_requirements_widget.weaponRequirements = m_weaponRequirements;
		}

		public class UserAction
		{
			public enum EAction
			{
				START,
				UPGRADE_WEAPON
			}

			public UserAction(EAction action)
			{
				this.action = action;
			}

			public EAction action;
			public StartNewQuest.ReqField reqField;
		}

        public delegate void OnUserAction(UserAction action);
    }
}
