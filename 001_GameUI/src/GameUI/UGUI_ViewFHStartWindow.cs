/*
 * Free hunt start window that stores incoming data in fields and applies it to inherited widgets
 * in a deferred pass. Each property setter saves its value, raises its own dirty flag and calls
 * invalidateProperties. commitProperties later copies only the dirty values into the matching
 * labels, icons and weapon layout, clearing each flag as it goes. Actions from the weapon display
 * child are translated into this window's UserAction and handed to the callback given to the
 * constructor. defaultWeapon reaches the weapon layout at createChildren or at once if the layout
 * already exists, so it can be set before or after the children are built.
 */
using UnityEngine;
using System.Collections.Generic;
using Animals;
using Items;
using UGUI;
using UGUI.Animations;
using Model;

namespace GameUI
{
	public class UGUI_ViewFHStartWindow : UGUI_NewFHStartWindow
	{
		//---fields---------------------------------------------------------------
		private UGUI_ViewFHStartWindow.OnUserAction m_onUserAction;

		private PathInAssetBundle m_pathToLeftIcon=new PathInAssetBundle();
		private PathInAssetBundle m_pathToRightIcon=new PathInAssetBundle();
		private string m_locationName=string.Empty;
		/// <summary>
		/// This list instance lives as long as the window, and the setter refills it in place.
		/// Later changes to the caller's list are not seen here, and edits made through the getter
		/// raise no dirty flag.
		/// </summary>
		private List<RegionMap.SpeciesOnRegionDescription> m_animals=new List<RegionMap.SpeciesOnRegionDescription>();
		private string m_freeHuntIcon=string.Empty;
		private List<Items.Weapon> m_weaponsList=new List<Items.Weapon>();
		private string m_modeDesc=string.Empty;
		private string m_labelTitle=string.Empty;

		/// <summary>
		/// One flag per property: set by its setter, cleared in commitProperties just before the
		/// value is applied.
		/// </summary>
		bool m_dirtyPathToLeftIcon=false;
		bool m_dirtyPathToRightIcon=false;
		bool m_dirtyLocationName=false;
		bool m_dirtyAnimals=false;
		bool m_dirtyFreeHuntIcon=false;
		bool m_dirtyWeaponList=false;
		bool m_dirtyModeDesc=false;
		bool m_dirtyLabelTitle=false;

		//---constructors---------------------------------------------------------
		public UGUI_ViewFHStartWindow(UGUI_ViewFHStartWindow.OnUserAction onUserAction)
		{
			m_onUserAction=onUserAction;
		}

		//---properties-----------------------------------------------------------
		public PathInAssetBundle pathToLeftIcon {
			get { return m_pathToLeftIcon; }
			// Icon paths are marked dirty on every assignment, even an equal one, unlike
			// locationName and freeHuntIcon.
			set {
				m_pathToLeftIcon = value;
				m_dirtyPathToLeftIcon=true;
				invalidateProperties();
			}
		}
		public PathInAssetBundle pathToRightIcon {
			get { return m_pathToRightIcon; }
			set {
				m_pathToRightIcon = value;
				m_dirtyPathToRightIcon=true;
				invalidateProperties();
			}
		}
		public string locationName {
			get { return m_locationName; }
			set { 
				// Assigning the same text is ignored, so no redundant commit pass is queued.
				if(m_locationName!=value)
				{
					m_locationName = value;
					m_dirtyLocationName=true;
					invalidateProperties();
				}
			}
		}
		public List<RegionMap.SpeciesOnRegionDescription> animals {
			get { return m_animals; }
			set {
				// Passing null makes AddRange throw after Clear has run, leaving the list empty
				// and the flag unset.
				m_animals.Clear();
				m_animals.AddRange(value);
				m_dirtyAnimals=true;
				invalidateProperties();
			}
		}
		public string freeHuntIcon {
			get { return m_freeHuntIcon; }
			set { 
				if(m_freeHuntIcon!=value)
				{
					m_freeHuntIcon = value;
					m_dirtyFreeHuntIcon=true;
					invalidateProperties();
				}
			}
		}
		public List<Items.Weapon> weaponsList {
			get { return m_weaponsList; }
			set {
				m_dirtyWeaponList=true;
				m_weaponsList.Clear();
				m_weaponsList.AddRange(value);
				invalidateProperties();
			}
		}
		public string modeDesc {
			get { return m_modeDesc; }
			set {
				// Always marks dirty, even when the text is unchanged.
				m_dirtyModeDesc=true;
				m_modeDesc = value;
				invalidateProperties();
			}
		}
		public string labelTitle {
			get { return m_labelTitle; }
			set {
				m_dirtyLabelTitle=true;
				m_labelTitle = value;
				invalidateProperties();
			}
		}

		//---methods--------------------------------------------------------------
		public override void createChildren ()
		{
			base.createChildren ();
			// Routes the weapon display's actions to onUserActionInWeaponDisplay, which translates
			// them for this window's callback.
			m_layout_weapon.onUserAction=onUserActionInWeaponDisplay;

			// Applies a default weapon that was assigned before the children existed.
			m_layout_weapon.defaultWeapon=m_defaultWeapon;
		}

		Items.Weapon m_defaultWeapon;
		public Items.Weapon defaultWeapon
		{
			get
			{
				return m_defaultWeapon;
			}
			set
			{
				if(m_defaultWeapon!=value)
				{
					m_defaultWeapon=value;
					if(m_layout_weapon!=null)
					{
						m_layout_weapon.defaultWeapon=m_defaultWeapon;
					}
				}
			}
		}

		public override void commitProperties ()
		{
			base.commitProperties ();
			if(m_dirtyPathToLeftIcon)
			{
				m_dirtyPathToLeftIcon=false;
				m_icon_landscape_left.path=pathToLeftIcon;
			}
			if(m_dirtyPathToRightIcon)
			{
				m_dirtyPathToRightIcon=false;
				m_icon_landscape_right.path=pathToRightIcon;
			}
			if(m_dirtyLocationName)
			{
				m_dirtyLocationName=false;
				m_label_location_name.text=locationName;
			}
			if(m_dirtyAnimals)
			{
				m_dirtyAnimals=false;
			}
			if(m_dirtyFreeHuntIcon)
			{
				m_dirtyFreeHuntIcon=false;
				refreshFreeHuntIcon();

			}
			if(m_dirtyWeaponList)
			{
				m_dirtyWeaponList=false;
				// Hands over this window's own list instance, not a copy.
				m_layout_weapon.weaponsList=m_weaponsList;
			}
			if(m_dirtyModeDesc)
			{
				m_dirtyModeDesc=false;
				m_mode_desc_label.text=modeDesc;
			}
			if(m_dirtyLabelTitle)
			{
				m_dirtyLabelTitle=false;
				m_label_title.text=labelTitle;
			}
		}

		void refreshFreeHuntIcon()
		{
			// "brown" maps to the bronze texture and tooltip key. Any string other than the four
			// handled leaves the icon and tooltip as they were.
			if(freeHuntIcon=="gold")
			{
				m_icon_free_hunt.icon_data=UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/event_gold");

				m_icon_free_hunt.show_tooltip=true;
				m_icon_free_hunt.tooltip_text=Common.GetText("free.hunt.start.unlocked.gold");
			}
			else if(freeHuntIcon=="silver")
			{
				m_icon_free_hunt.icon_data=UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/event_silver");
				
				m_icon_free_hunt.show_tooltip=true;
				m_icon_free_hunt.tooltip_text=Common.GetText("free.hunt.start.unlocked.silver");
			}
			else if(freeHuntIcon=="brown")
			{
				m_icon_free_hunt.icon_data=UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/freehunt/event_bronze");

				m_icon_free_hunt.show_tooltip=true;
				m_icon_free_hunt.tooltip_text=Common.GetText("free.hunt.start.unlocked.bronze");
			}
			else if(freeHuntIcon=="runhunt")
			{
				m_icon_free_hunt.icon_data=UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/runhunt/event_runhunt");
				
				m_icon_free_hunt.show_tooltip=true;
				m_icon_free_hunt.tooltip_text=Common.GetText("run.hunt.icon.tooltip");
			}
		}

		void onUserActionInWeaponDisplay(UGUI_ViewWeaponDisplayWithArrows.UserAction action)
		{
			// OPEN_UPGRADE_WEAPON_WINDOW is reported upward as CHOOSE_WEAPON.
			// WEAPON_CHANGED_INTERNALLY is forwarded only when it carries a non-null weapon, and
			// all other actions are ignored.
			switch(action.action)
			{
			case UGUI_ViewWeaponDisplayWithArrows.UserAction.EAction.OPEN_UPGRADE_WEAPON_WINDOW:
			{
				if(m_onUserAction!=null)
				{
					m_onUserAction(new UGUI_ViewFHStartWindow.UserAction(UGUI_ViewFHStartWindow.UserAction.EAction.CHOOSE_WEAPON));
				}
				break;
			}
			case UGUI_ViewWeaponDisplayWithArrows.UserAction.EAction.WEAPON_CHANGED_INTERNALLY:
			{
				if(m_onUserAction!=null && action.newWeapon!=null)
				{
					m_onUserAction(new UGUI_ViewFHStartWindow.UserAction(UGUI_ViewFHStartWindow.UserAction.EAction.WEAPON_CHANGED_INTERNALLY)
					{
						newWeapon=action.newWeapon
					});
				}
				break;
			}
			default:{
				//do nothing
				break;
			}
			}
		}

		/// <summary>
		/// Wraps the clicked species into a CLICK_SPECIES action for the owner.
		/// </summary>
		void onAnimalsListAction(UGUI_ViewAnimalsList.UserAction action)
		{
			if(m_onUserAction!=null)
			{
				m_onUserAction(new UGUI_ViewFHStartWindow.UserAction(UGUI_ViewFHStartWindow.UserAction.EAction.CLICK_SPECIES)
				{
					clickedSpecies=action.species
				});
			}
		}

		void onChooseWeaponAction(UGUI_ViewChooseWeapon.UserAction action)
		{
			switch(action.action)
			{
				case UGUI_ViewChooseWeapon.UserAction.EAction.CHANGE_WEAPON:
				{
					m_onUserAction(new UGUI_ViewFHStartWindow.UserAction(UGUI_ViewFHStartWindow.UserAction.EAction.CHOOSE_WEAPON));
					break;	
				}
				
				default:{
				break;
				}
			}
		}

		/// <summary>
		/// Reports a HUNT action when the callback is set.
		/// </summary>
		void onClickHunt(UGUI.UGUI_Event ev)
		{
			if(m_onUserAction!=null)
			{
				m_onUserAction(new UGUI_ViewFHStartWindow.UserAction(UGUI_ViewFHStartWindow.UserAction.EAction.HUNT));
			}
		}

		//---class UserAction-----------------------------------------------------
		public class UserAction
		{
			/// <summary>
			/// newWeapon is filled only for WEAPON_CHANGED_INTERNALLY and clickedSpecies only for
			/// CLICK_SPECIES; other actions leave them null.
			/// </summary>
			public EAction action=EAction.CLICK_SPECIES;
			public Items.Weapon newWeapon=null;
			public Species clickedSpecies=null;

			public enum EAction
			{
				CLICK_SPECIES,
				CHOOSE_WEAPON,
				HUNT,
				WEAPON_CHANGED_INTERNALLY
			}

			public UserAction(EAction action)
			{
				this.action=action;
			}
		}
		public delegate void OnUserAction(UserAction action);
	}
}
