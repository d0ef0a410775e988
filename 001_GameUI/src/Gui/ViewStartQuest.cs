/*
 * Builds the quest start screen: weapon-upgrade requirement rows, quest task rows, gear, weapon
 * and ammo sub-views, and a separate energy-priced next button. The constructor creates a row view
 * for each prefab slot and routes every upgrade row's click to onClickUpgrade, which reports
 * UPGRADE_WEAPON through onUserAction. Callers then set quest, weaponRequirements, questIndex and
 * the weapon properties. The quest and requirement setters fill rows from the start and hide the
 * slots left over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;
using Items;
using Missions;
using Locations;

namespace Gui
{
	public class ViewStartQuest : ViewBase<ViewConnectorStartQuest>
	{
		List<StartNewQuest.RequirementsMet> m_weaponRequirements = new List<StartNewQuest.RequirementsMet>();
		private ViewAmmoSelector viewAmmo = null;
		private ViewGear viewGear = null;
		private ViewWeapon viewWeapon = null;
		private ViewWeaponUpgrade[] upgrades = null;
		private ViewStartCommon.OnUserAction onUserAction = null;
		private ViewTask[] tasks = null;
		public ViewNextWithEnergyButton nextBtn = null;

		Quest m_quest = null;
		Location m_location = null;
		ViewWeaponIcon[] weaponIcons;

		int m_questIndex = 0;

		public ViewStartQuest(ViewStartCommon.OnUserAction userAction)
			: base("GUI/StartQuest/StartQuest", GuiUtils.SortLayer.MAIN)
		{

			this.onUserAction = userAction;

			/// create upgrades
			upgrades = new ViewWeaponUpgrade[connector.upgrades.Length];
			for (int i = 0; i < connector.upgrades.Length; ++i)
			{
				upgrades[i] = new ViewWeaponUpgrade(connector.upgrades[i].injectedInstance.GetComponent<ViewConnectorWeaponUpgrade>());
				// Every upgrade row reports its click through onClickUpgrade below.
				upgrades[i].m_buttonListener = onClickUpgrade;
			}
			viewAmmo = new ViewAmmoSelector(onUserAction);
			viewGear = new ViewGear(connector.gear.injectedInstance.GetComponent<ViewConnectorGear>(), onUserAction);
			viewWeapon = new ViewWeapon(connector.weapon.injectedInstance.GetComponent<ViewConnectorWeapon>(), onUserAction);
			// create tasks
			tasks = new ViewTask[connector.tasks.Length];
			for (int i = 0; i < connector.tasks.Length; ++i)
			{
				tasks[i] = new ViewTask(connector.tasks[i].injectedInstance.GetComponent<ViewConnectorTask>());
			}

			connector.questLabel.text = Model.Common.GetText("quest.hunt.start.location.label.task");
			nextBtn = new ViewNextWithEnergyButton();
		}

		public Weapon defaultWeapon
		{
			get
			{
				return viewWeapon.defaultWeapon;
			}
			set
			{
				viewWeapon.defaultWeapon = value;
			}
		}

		public Quest quest
		{
			get
			{
				return m_quest;
			}
			set
			{
				// Rows are rebuilt only when a different quest is assigned, and the new quest must
				// not be null because its tasks are read at once.
				if (m_quest != value)
				{
					m_quest = value;
					// Shows at most as many tasks as there are slots, numbered from 1 in the order
					// Tasks enumerates. Example: five slots and a three-task quest fill slots 0 to
					// 2 with tasks 1 to 3 and hide slots 3 and 4.
					int N = Math.Min(m_quest.Tasks.Count, this.tasks.Length);
					int i = 0;
					foreach (KeyValuePair<int, Missions.Task> pair in m_quest.Tasks)
					{
						tasks[i].task = pair.Value;
						tasks[i].number = i + 1;
						tasks[i].visible = true;
						if (++i == N)
						{
							break;
						}
					}
					for (i = N; i < this.tasks.Length; ++i)
					{
						tasks[i].visible = false;
					}
				}
			}
		}

		public Location location
		{
			get
			{
				return m_location;
			}
			set
			{
				// Only stores the location; nothing on screen changes.
				if (m_location != value)
				{
					m_location = value;
				}
			}
		}

		public List<StartNewQuest.RequirementsMet> weaponRequirements
		{
			get
			{
				return m_weaponRequirements;
			}
			set
			{
				// Copies the items into the owned list rather than keeping the caller's list, then
				// fills up to min(count, slots) rows. For example, two requirements on four slots
				// show two rows and hide two.
				m_weaponRequirements.Clear();
				m_weaponRequirements.AddRange(value);

				int min = Math.Min(m_weaponRequirements.Count, this.upgrades.Length);
				for (int i = 0; i < min; ++i)
				{
					upgrades[i].requirement = m_weaponRequirements[i];
					upgrades[i].visible = true;
				}
				for (int i = min; i < this.upgrades.Length; ++i)
				{
					upgrades[i].visible = false;
				}
			}
		}

		public List<Weapon> weaponsList
		{
			get
			{
				return viewWeapon.weaponsList;
			}
			set
			{
				viewWeapon.weaponsList = value;
			}
		}

		public int questIndex
		{
			get
			{
				return m_questIndex;
			}
			set
			{
				m_questIndex = value;
				connector.questNumber.text = m_questIndex.ToString();
			}
		}

		/// <summary>
		/// Forwards the clicked row's requirement field as an UPGRADE_WEAPON action, and does
		/// nothing when no callback was given.
		/// </summary>
		private void onClickUpgrade(StartNewQuest.ReqField field)
		{
			if(onUserAction != null)
			{
				onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.UPGRADE_WEAPON)
					{
						requiredField = field
					});
			}
		}

		public override bool visible
		{
			get
			{
				return base.visible;
			}

			set
			{
				// The next button is a separate view, so it follows this view's visibility by
				// hand.
				base.visible = value;

				if (nextBtn != null)
				{
					nextBtn.visible = value;
				}
			}
		}

		public override void dispose()
		{
			base.dispose();

			if (nextBtn != null)
			{
				nextBtn.dispose();
			}

			if (viewAmmo != null)
			{
				viewAmmo.dispose();
			}
		}

		public void refreshOwnedCount()
		{
			viewGear.refreshOwnedCount();
		}

		public void setAmmo(Items.Ammo infiniteAmmo)
		{
			// Replaces the ammo list with only the given infinite ammo, so the quest screen offers
			// no other choice.
			viewAmmo.ammoList = new List<Items.Ammo>() { infiniteAmmo };
		}
	}
}
