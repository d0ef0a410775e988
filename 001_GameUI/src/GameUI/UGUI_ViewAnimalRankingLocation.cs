/*
 * Shows a row of numbered location buttons, with a large icon and a name for the selected
 * location, and reports clicks to registered listeners. The locations and selectedButton setters
 * only set dirty flags and call invalidateProperties. commitProperties then rebuilds the buttons
 * before it repaints the selection, because refreshSelectedButton indexes the button children that
 * refreshLocations creates. A button click changes the selection and raises CLICK_BUTTON, and a
 * click on the large icon raises CLICK_ICON for the currently selected location.
 */
using UnityEngine;
using System.Collections.Generic;
using UGUI;

namespace GameUI
{
	public class UGUI_ViewAnimalRankingLocation : UGUI_AnimalRankingLocation
	{
		public class LocationData
		{
			public PathInAssetBundle pathToLocationIcon;
			public int locationID;
			public string name;
		}

		public class UserAction
		{
			public enum EAction
			{
				CLICK_ICON,
				CLICK_BUTTON
			}
			public EAction action;
			public int locationID;
		}

		public delegate void OnUserAction(UserAction action);

		//*******************************

		private List<LocationData> m_locations = new List<LocationData>();
		/// <summary>
		/// This is an index into m_locations, not a location ID. A value outside the list leaves
		/// every button off, with an empty name and a default icon path.
		/// </summary>
		private int m_selectedButton = 0;

		private bool m_dirtySelectedButton = false;
		private bool m_dirtyLocations = false;

		private OnUserAction m_actionListener = null;

		//******************************

		public int selectedButton
		{
			get { return m_selectedButton; }
			set
			{
				if(m_selectedButton != value)
				{
					m_selectedButton = value;
					m_dirtySelectedButton = true;

					invalidateProperties();
				}
			}
		}

		public List<LocationData> locations
		{
			get { return m_locations; }
			set
			{
				// The items are copied into the list this view owns, so later edits to the
				// caller's list do not reach it.
				m_locations.Clear();
				m_locations.AddRange(value);

				m_dirtyLocations = true;

				invalidateProperties();
			}
		}

		//******************************

		public void addActionListener(OnUserAction actionListener)
		{
			m_actionListener += actionListener;
		}

		public void removeActionListener(OnUserAction actionListener)
		{
			m_actionListener -= actionListener;
		}
		
		//-------------------------------------------------
		public override void createChildren()
		{
			base.createChildren();

			m_icon_location.mode = UGUI_Icon.EMode.eZoom;
			m_icon_location.mouse_opaque = true;
			m_icon_location.generate_click = true;
			m_icon_location.addEventListener(UGUI_Event.EType.eClick, onClickLocation);
		}

		//-------------------------------------------------
		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirtyLocations)
			{
				m_dirtyLocations = false;

				refreshLocations();

				// New buttons start with their on icon hidden, so the selection must be repainted
				// after every rebuild even when selectedButton did not change.
				m_dirtySelectedButton = true;
			}

			if (m_dirtySelectedButton)
			{
				m_dirtySelectedButton = false;

				refreshSelectedButton();
			}
		}

		//							PRIVATE 

		//-----------------------------------------------
		private void refreshLocations()
		{
			m_hbox_buttons.clearChildren();

			for(int i=0; i<locations.Count; ++i)
			{
				UGUI_ButtonAnimalRankingLocation b = new UGUI_ButtonAnimalRankingLocation();
				m_hbox_buttons.addChild(b);

				b.m_label_number.text = (i+1).ToString();
				b.m_icon_on.visible = false;

				// Copies are taken because the lambda would otherwise capture the single loop
				// variable and see its final value, locations.Count, on every click.
				int copyOfIndex = i;
				int copyOfLocationId = locations[i].locationID;

				b.mouse_opaque = true;
				b.generate_click = true;
				b.addEventListener(UGUI_Event.EType.eClick, (ev) =>
				{
					selectedButton = copyOfIndex;
					if(m_actionListener != null)
					{
						m_actionListener(new UserAction() {action = UserAction.EAction.CLICK_BUTTON, locationID = copyOfLocationId});
					}
				});
			}
		}

		//-----------------------------------------
		private void refreshSelectedButton()
		{
			string name = string.Empty;
			PathInAssetBundle path = new PathInAssetBundle();

			for(int i=0; i<locations.Count; ++i)
			{
				UGUI_ButtonAnimalRankingLocation b = (UGUI_ButtonAnimalRankingLocation)m_hbox_buttons.m_children[i];

				// Example: with three locations and selectedButton 1, the button labelled 2 shows
				// its on icon, the other two show their off icon, and the name and icon come from
				// locations[1].
				if(i == selectedButton)
				{
					b.m_icon_off.visible = false;
					b.m_icon_on.visible = true;

					name = locations[i].name;
					path = locations[i].pathToLocationIcon;

				}
				else
				{
					b.m_icon_off.visible = true;
					b.m_icon_on.visible = false;
				}
			}

			m_label_name.text = name;
			m_icon_location.path = path;
		}

		//------------------------------------------
		private void onClickLocation(UGUI_Event ev)
		{
			// The range check is needed because selectedButton is a public setter that accepts any
			// int.
			if(m_actionListener != null && selectedButton >= 0 && selectedButton < locations.Count)
			{
				m_actionListener(new UserAction()
				{
					action = UserAction.EAction.CLICK_ICON, 
					locationID = locations[selectedButton].locationID
				});
			}
		}
	}
}
