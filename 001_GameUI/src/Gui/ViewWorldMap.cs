using UnityEngine;

namespace Gui
{
	/// <summary>
	/// The world map of regions, one button a region: regions[i] is the region of order i + 1. A
	/// click on a region reports SELECT_REGION unless events are
	/// blocked; the selection follows the player's current region, and a change of selection
	/// animates for SELECTION_TIME seconds, after which events are let through again.
	/// </summary>
	public class ViewWorldMap : ViewBase<ConnectorWorldMap>
	{
		const float SELECTION_TIME = 0.5f;

		public delegate void OnUserEvent(UserEvent ev);

		public class UserEvent
		{
			public enum EType
			{
				SELECT_REGION
			}

			public EType type;
			public Locations.Region region;
		}

		private OnUserEvent m_listener;
		private Locations.Region m_currentRegion;
		private float m_animationEnd;

		public bool blockEvents;

		public ViewWorldMap(OnUserEvent listener, int selectedRegionOrder)
			: base("GUI/WorldMap/WorldMap", GuiUtils.SortLayer.MAIN, null)
		{
			m_listener = listener;
			m_currentRegion = findRegion(selectedRegionOrder);
			for (int i = 0; i < connector.regions.Length; i++)
			{
				Locations.Region region = findRegion(i + 1);
				connector.regions[i].button.onClick.AddListener(() => onRegionClick(region));
				connector.regions[i].locked.SetActive(region == null || region.isLocked());
			}
			setThrobber(false);
			showSelection();
		}

		public Locations.Region currentRegion
		{
			get { return m_currentRegion; }
		}

		public bool isAnimating()
		{
			return Time.realtimeSinceStartup < m_animationEnd;
		}

		public void update()
		{
			updateSelection();
			if (blockEvents && !isAnimating())
			{
				blockEvents = false;
			}
		}

		/// <summary>
		/// Moves the selection to the player's current region, animating when it changes.
		/// </summary>
		public void updateSelection()
		{
			Locations.Region region = Model.PlayerInfo.Get.mapNavigation.currentPath.region;
			if (region != null && region != m_currentRegion)
			{
				m_currentRegion = region;
				m_animationEnd = Time.realtimeSinceStartup + SELECTION_TIME;
				showSelection();
			}
		}

		public void activateHaloOnCurrentSelection()
		{
			for (int i = 0; i < connector.regions.Length; i++)
			{
				connector.regions[i].halo.SetActive(m_currentRegion != null && i + 1 == m_currentRegion.order);
			}
		}

		public void setThrobber(bool isVisible)
		{
			connector.throbber.SetActive(isVisible);
		}

		/// <summary>
		/// Does what a click on the region does.
		/// </summary>
		public void simulateClickOnRegion(Locations.Region region)
		{
			onRegionClick(region);
		}

		private void showSelection()
		{
			for (int i = 0; i < connector.regions.Length; i++)
			{
				connector.regions[i].selected.SetActive(m_currentRegion != null && i + 1 == m_currentRegion.order);
			}
		}

		private void onRegionClick(Locations.Region region)
		{
			if (blockEvents || region == null || m_listener == null)
			{
				return;
			}
			m_listener(new UserEvent { type = UserEvent.EType.SELECT_REGION, region = region });
		}

		private static Locations.Region findRegion(int order)
		{
			foreach (Locations.Region region in Locations.Region.Dictionary.Values)
			{
				if (region.order == order)
				{
					return region;
				}
			}
			return null;
		}
	}
}
