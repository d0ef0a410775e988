/*
 * A region selection button that shows a region's name and number and switches between an inactive
 * look and an active look. The constructor copies the name, index and both icon paths from the
 * region. createChildren writes them into inherited children, registers enter, leave and click
 * handlers, and starts the button inactive. Hovering previews the active icon, and a click makes
 * the button active. Once active, it ignores enter and leave until inactive() is called.
 */
using UnityEngine;
using Locations;

using UGUI;

namespace GameUI
{
	public class UGUI_RegionChooseButton : UGUI_RegionChooseButtonRaw
	{
		private string m_regionName;
		private int m_regionIndex;

		private PathInAssetBundle m_iconActivePath;
		private PathInAssetBundle m_iconInactivePath;

		private bool m_is_button_down;

		bool is_active;

		public UGUI_RegionChooseButton (Locations.Region region, int regionIndex) : base ()
		{
			mouse_opaque = true;
			generate_click = true;
			report_mouse_over = true;

			m_regionName = region.Name;
			// The index is stored as given and shown through ToString, so no offset is added to
			// the displayed number.
			m_regionIndex = regionIndex;

			m_iconActivePath = region.getPathToRegionIconActive (); 
			m_iconInactivePath = region.getPathToRegionIconInactive ();
		}

		public override void createChildren ()
		{
			base.createChildren ();

			// These inherited children are filled in only after base.createChildren has run.
			m_region_name_label.text = m_regionName;
			m_region_number_label_inactive.text = m_regionIndex.ToString ();
			m_region_number_label_active.text = m_regionIndex.ToString ();

			this.addEventListener (global::UGUI.UGUI_Event.EType.eMouseEnter, onMouseEnter);
			this.addEventListener (global::UGUI.UGUI_Event.EType.eMouseLeave, onMouseLeave);
			this.addEventListener (global::UGUI.UGUI_Event.EType.eClick, onClick);

			m_region_icon_active.path = m_iconActivePath;
			m_region_icon_inactive.path = m_iconInactivePath;

			// Sets the starting look and clears is_active.
			inactive ();

		}

		private void onMouseEnter (global::UGUI.UGUI_Event ugui_event)
		{
			// While is_active is set, hovering leaves the active look untouched.
			if (!is_active) {
				onRollOver ();
			}
		}

		private void onMouseLeave (global::UGUI.UGUI_Event ugui_event)
		{
			if (!is_active) {
				m_is_button_down = false;
				// Reverts the hover preview, but only for a button that was never activated.
				inactive ();	
			}
		}

		private void onMouseDown (global::UGUI.UGUI_Event ev)
		{
			m_is_button_down = true;
			m_name_component_active.visible = true;
			active ();	
			
		}

		private void onMouseUp (global::UGUI.UGUI_Event ev)
		{
			if (m_is_button_down) {
				if (!is_active) {
					m_is_button_down = false;
				}
			}
		}

		private void onClick (global::UGUI.UGUI_Event ev)
		{
			m_name_component_active.visible = true;	
			active ();	
		}

		private void onRollOver ()
		{
			// Shows the active icon without the name, unlike active(), and keeps the inactive
			// number label visible.
			m_region_icon_inactive.visible = false;
			m_region_icon_active.visible = true;
			m_name_component_active.visible = false;
		}

		public void active ()
		{
			m_region_icon_inactive.visible = false;
			m_region_icon_active.visible = true;
			m_name_component_active.visible = true;
			m_region_number_label_inactive.visible = false;
			// Once this is set, only a call to inactive() clears it. Until then, mouse enter and
			// leave no longer change the look.
			is_active = true;
		}

		public bool isActive ()
		{
			return is_active;
		}

		/// <summary>
		/// Public so other code can return the button to its inactive look after a click. It
		/// restores the inactive icon and number and clears is_active.
		/// </summary>
		public void inactive ()
		{
			m_region_icon_inactive.visible = true;
			m_region_icon_active.visible = false;
			m_name_component_active.visible = false;
			m_region_number_label_inactive.visible = true;
			is_active = false;
		}

	}
}
