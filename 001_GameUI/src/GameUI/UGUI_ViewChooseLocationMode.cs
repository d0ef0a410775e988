/*
 * Fills a location's entry screen: a window with title, description, two landscape pictures, the
 * animal strip, the list of game modes and a ticket requirement panel. Callers set the public
 * properties, which store values, raise dirty flags and call invalidateProperties.
 * commitProperties then copies each changed value into the matching part of m_viewMain or into the
 * child views. Clicks from the animal strip, the modes list and the buy button are turned into
 * this view's own UserAction and passed to the listener given to the constructor.
 */
using System.Collections.Generic;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewChooseLocationMode : UGUI_RelativeLayout
	{
		/// <summary>
		/// Only the fields that match action are filled: mode for CLICK_MODE, clickedSpecies for
		/// CLICK_SPECIES, and neither for CLICK_BUY_TICKET.
		/// </summary>
		public class UserAction
		{
			public enum EAction
			{
				CLICK_MODE,
				CLICK_SPECIES,
				CLICK_BUY_TICKET,
			}
			
			public EAction				action;
			public EnumTypes.GameMode	mode;
			public Animals.Species		clickedSpecies;
		}
		public delegate void OnUserAction(UserAction action);

		string			m_locationName = string.Empty;
		string			m_locationDescription = string.Empty;
		PathInAssetBundle	m_pathToLeftIcon = new PathInAssetBundle();
		PathInAssetBundle	m_pathToRightIcon = new PathInAssetBundle();
		List<RegionMap.SpeciesOnRegionDescription> m_animals = new List<RegionMap.SpeciesOnRegionDescription>();
		List<Model.GameModeDescription> m_modes = new List<Model.GameModeDescription>();

		bool		m_dirtyLocationName = false;
		bool		m_dirtyLocationDescription = false;
		bool		m_dirtyPathToLeftIcon = false;
		bool		m_dirtyPathToRightIcon = false;
		bool		m_dirtyAnimals = false;
		bool		m_dirtyModes = false;
		bool		m_dirtyRequiredTickets = false;
		Items.Item		m_requiredTickets;
		uint		m_requiredTicketsOwnedCount;

		UGUI_EnterLocationWindow	m_viewMain;
		UGUI_ViewAnimalsList		m_viewAnimalsList;
		UGUI_ViewLocationModesList	m_viewModesList;

		OnUserAction	m_actionListener;
		
		/// <summary>
		/// The listener is set only here. If it is null, every click handler below does nothing.
		/// </summary>
		public UGUI_ViewChooseLocationMode(OnUserAction actionListener) : base()
		{
			m_actionListener 	= actionListener;
			percent_height 		= 100;
			percent_width 		= 100;
			mouse_opaque		= true;
		}

		public string locationName
		{
			get{ return m_locationName; }
			set
			{
				// Unlike the path, list and ticket setters, the two string setters skip unchanged
				// values.
				if(m_locationName != value)
				{
					m_locationName = value;
					m_dirtyLocationName = true;
					invalidateProperties();
				}
			}
		}

		public string locationDescription
		{
			get{ return m_locationDescription; }
			set
			{
				if(m_locationDescription != value)
				{
					m_locationDescription = value;
					m_dirtyLocationDescription = true;
					invalidateProperties();
				}
			}
		}
		
		public PathInAssetBundle pathToLeftIcon
		{
			get{ return m_pathToLeftIcon; }
			set
			{
				m_pathToLeftIcon = value;
				m_dirtyPathToLeftIcon = true;
				invalidateProperties();
			}
		}
		
		public PathInAssetBundle pathToRightIcon
		{
			get{ return m_pathToRightIcon; }
			set
			{
				m_pathToRightIcon = value;
				m_dirtyPathToRightIcon = true;
				invalidateProperties();
			}
		}
		
		public List<RegionMap.SpeciesOnRegionDescription> animals
		{
			get{ return m_animals; }
			set
			{
				// Copied into this view's own list; the child strip copies it again when the value
				// is committed.
				m_animals.Clear();
				m_animals.AddRange(value);
				m_dirtyAnimals = true;
				invalidateProperties();
			}
		}
		
		public List<Model.GameModeDescription> modes
		{
			get{ return m_modes; }
			set
			{
				m_modes.Clear();
				m_modes.AddRange(value);
				m_dirtyModes = true;
				invalidateProperties();
			}
		}

		public Items.Item requiredTickets
		{
			get{ return m_requiredTickets; }
			set
			{
				m_requiredTickets = value;
				m_dirtyRequiredTickets = true;
				invalidateProperties();
			}
		}
		
		public uint requiredTicketsOwnedCount
		{
			get{ return m_requiredTicketsOwnedCount; }
			set
			{
				m_requiredTicketsOwnedCount = value;
				m_dirtyRequiredTickets = true;
				invalidateProperties();
			}
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			m_viewMain = new UGUI_EnterLocationWindow();
			addChild(m_viewMain);
			addRule(m_viewMain, new RuleDescription{ h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eCenter, v_param = 0f});
			
			m_viewAnimalsList = new UGUI_ViewAnimalsList();
			m_viewMain.addChild(m_viewAnimalsList);
			// The animal strip sits 50 units below the window's top with z order 100, and the
			// modes list is pinned to the bottom. Both live inside m_viewMain rather than this
			// layout.
			m_viewMain.addRule(m_viewAnimalsList, new RuleDescription{ h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eTop, v_param = 50f});
			m_viewAnimalsList.zet_order = 100;
			m_viewAnimalsList.addActionListener(onAnimalsListAction);
			
			m_viewModesList = new UGUI_ViewLocationModesList();
			m_viewMain.addChild(m_viewModesList);
			m_viewMain.addRule(m_viewModesList, new RuleDescription{ h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eBottom, v_param = 0f});
			m_viewModesList.actionListener += onModeAction;
			
			// The buy button belongs to the window's ticket panel; its click is forwarded as
			// CLICK_BUY_TICKET.
			m_viewMain.m_tickets.m_buttonBuy.addEventListener(UGUI_Event.EType.eClick, onBuyTicketAction);
			
			// Forced dirty so the first commit writes the name and description into the labels.
			// Without this, they would stay unwritten if the setters were never called, or were
			// called only with empty strings that they ignore as unchanged.
			m_dirtyLocationName			= true;
			m_dirtyLocationDescription	= true;
			decorateMe();
		}

		private void decorateMe()
		{
		}

		/// <summary>
		/// Each block clears its flag before writing. The ticket block runs once even when both
		/// requiredTickets and requiredTicketsOwnedCount changed.
		/// </summary>
		public override void commitProperties()
		{
			base.commitProperties();

			if(m_dirtyLocationName)
			{
				m_dirtyLocationName = false;
				m_viewMain.m_label_title.text = locationName;
			}

			if(m_dirtyLocationDescription)
			{
				m_dirtyLocationDescription = false;
				m_viewMain.m_description.m_label_description.text = locationDescription;
			}

			if(m_dirtyPathToLeftIcon)
			{
				m_dirtyPathToLeftIcon = false;
				m_viewMain.m_icon_landscape_left.path = pathToLeftIcon;
			}

			if(m_dirtyPathToRightIcon)
			{
				m_dirtyPathToRightIcon = false;
				m_viewMain.m_icon_landscape_right.path = pathToRightIcon;
			}
			
			if(m_dirtyAnimals)
			{
				m_dirtyAnimals = false;
				// Assigning the list makes the child copy it and mark itself dirty, so the icons
				// are rebuilt in the child's own commit.
				m_viewAnimalsList.animals = animals;
			}
			
			if(m_dirtyModes)
			{
				m_dirtyModes = false;
				m_viewModesList.modes = modes;
			}

			if(m_dirtyRequiredTickets)
			{
				m_dirtyRequiredTickets = false;
				refreshRequiredTickets();
			}
		}

		void refreshRequiredTickets()
		{
			// The panel is hidden when no ticket item is required, but its fields are still filled
			// below.
			m_viewMain.m_tickets.visible = requiredTickets != null;
			
			m_viewMain.m_tickets.m_ownCount.minimalUsefulCount = 1;
			m_viewMain.m_tickets.m_ownCount.count = requiredTicketsOwnedCount;
			uint maxCount = 0;
			if(m_requiredTickets != null)
			{
				// The purchase limit comes from the shop entry for the item; without an item it
				// stays 0.
				maxCount = Items.ShopItem.ByItem(m_requiredTickets).limit;
			}
			m_viewMain.m_tickets.m_ownCount.limit = maxCount;
			// The buy button shows when the limit is 0 or not yet reached. With a limit of 3,
			// owning 2 shows it and owning 3 hides it.
			m_viewMain.m_tickets.m_buttonBuy.visible = maxCount == 0 || maxCount > requiredTicketsOwnedCount;
			
			// One owned ticket is enough, matching the minimalUsefulCount of 1 set above.
			var isRequirementOk = requiredTicketsOwnedCount >= 1;
			m_viewMain.m_tickets.m_requirementOk.visible = isRequirementOk;
			// The failed indicator is always the opposite of the ok indicator.
			m_viewMain.m_tickets.m_requirementFailed.visible = !m_viewMain.m_tickets.m_requirementOk.visible;
			
			m_viewMain.m_tickets.m_icon.item = requiredTickets;
		}
		
		void onAnimalsListAction(UGUI_ViewAnimalsList.UserAction action)
		{
			if(m_actionListener != null)
			{
				// The species from the strip is forwarded as clickedSpecies, and mode is left at
				// its default.
				m_actionListener(new UserAction{ action = UserAction.EAction.CLICK_SPECIES, clickedSpecies = action.species });
			}
		}

		void onModeAction(UGUI_ViewLocationModesList.UserAction action)
		{
			if(m_actionListener != null)
			{
				m_actionListener(new UserAction{ action = UserAction.EAction.CLICK_MODE, mode = action.mode });
			}
		}

		void onBuyTicketAction(UGUI_Event ev)
		{
			if(m_actionListener != null)
			{
				m_actionListener(new UserAction{ action = UserAction.EAction.CLICK_BUY_TICKET });
			}
		}
	}
}
