/*
 * Places one marker view per location onto the map's predefined slots and passes the markers'
 * clicks up as select or open actions for a location. refreshLocations throws away the old markers
 * and builds new ones in slot order. Only one marker is selected at a time: setting
 * selectedLocationView or selectedLocation clears the old marker's flag before setting the new
 * one. updateProgressLine separately switches the path segments between the enabled and disabled
 * material.
 */
namespace Gui
{
	using Locations;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.UI;
	
	public class ViewRegionMap : ViewBase<ViewConnectorRegionMap> 
	{
		public OnUserAction onUserAction;
		
		public delegate void OnUserAction(UserAction action);

		public class UserAction
		{
			public enum EAction
			{
				SELECT_LOCATION,
				OPEN_LOCATION
			}
			public EAction action;
			public Location location;
		}
		
		private ViewLocationOnMap m_selectedLocationView;

		/// <summary>
		/// Views in slot order; the view at index i sits under connector.locations[i].
		/// </summary>
		private List<ViewLocationOnMap> m_locations = new List<ViewLocationOnMap>();

		public ViewRegionMap(Region region) : base(region.getPathToRegionMap(), GuiUtils.SortLayer.BACKGROUND)
		{
		}

		public override void dispose() {
			base.dispose();
		}

		private void clearLocations()
		{
			// Disposes every marker and drops the selection reference, so after a refresh nothing
			// is selected.
			foreach(ViewLocationOnMap loc in m_locations)
			{
				loc.dispose();
			}

			m_locations.Clear();
			m_selectedLocationView = null;
		}

		public void refreshLocations(IEnumerable<Location> locations)
		{
			clearLocations();

			int counter = 0;
			foreach(Location location in locations)
			{
				// Locations beyond the slot count are logged and skipped without advancing
				// counter; with 4 slots and 6 locations, the last 2 get no marker.
				if(counter >= connector.locations.Length)
				{
					Log.Warning("Not enough location positions " +
								"defined on ViewRegionMap to put location " + location.Xmlid);
					continue;
				}

				ViewLocationOnMap locationView = new ViewLocationOnMap(location, connector.locations[counter].transform);			
				locationView.onUserAction = locationUserAction;

				m_locations.Add(locationView);

				counter++;
			}
		}

		private void locationUserAction(ViewLocationOnMap.UserAction action)
		{
			// A marker's SECOND_CLICK becomes OPEN_LOCATION and a plain CLICK becomes
			// SELECT_LOCATION; the click is dropped when no listener is set.
			if(onUserAction != null)
			{
				onUserAction(new UserAction()
				{
					action = 
						action.action == ViewLocationOnMap.UserAction.EAction.SECOND_CLICK ?
									UserAction.EAction.OPEN_LOCATION : UserAction.EAction.SELECT_LOCATION,
					location = action.sender.location
				});
			}
		}

		public ViewLocationOnMap selectedLocationView { 
			get { return m_selectedLocationView; }
			set {
				// Assigning the current view is a no-op; otherwise the old view is deselected
				// before the new one is selected, keeping at most one selected marker.
				if(m_selectedLocationView != value)
				{
					if(m_selectedLocationView != null)
					{
						m_selectedLocationView.selected = false;
					}

					m_selectedLocationView = value;

					if(m_selectedLocationView != null)
					{
						m_selectedLocationView.selected = true;
					}
				}
			}
		}

		public Location selectedLocation
		{
			get
			{	
				return selectedLocationView != null ? selectedLocationView.location : null;
			}
			set
			{
				if(value == null)
				{
					selectedLocationView = null;
					return;
				}

				// Matches by reference on the location; if no marker holds it, a warning is logged
				// and the selection is left unchanged.
				foreach(ViewLocationOnMap loc in m_locations)
				{
					if(loc.location == value)
					{
						selectedLocationView = loc;
						return;
					}
				}

				Log.Warning("There is no such location on map " + value.Xmlid + ", submit a bug!");
			}
		}

		public void updateProgressLine(int pathToActivate)
		{
			// Paths are counted from 1: with 4 paths and pathToActivate 2, the first two get the
			// enabled material and the last two the disabled one; 0 disables all.
			for(int p = 1; p <= connector.paths.Length; p++)
			{
				connector.paths[p - 1].material = p <= pathToActivate ? connector.pathEnabled : connector.pathDisabled;
			}
		}
	}
}
