/*
 * Drives one region tab in the chest popup's region panel. It shows the region number, name,
 * pending-chest badge and icon, highlights itself while active, and reports clicks through the
 * callback with regionIdx.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Locations;

namespace Gui
{
	public class ViewChestMiniRegion : ViewBase<ViewConnectorChestMiniRegion>
	{
		private int m_order = -1;
        private bool m_active = false;
		private Action<int> clickCb = null;
		/// <summary>
		/// Passed to the click callback; it stays -1 unless the owner assigns it.
		/// </summary>
		public int regionIdx = -1;

        public ViewChestMiniRegion(ViewConnectorChestMiniRegion connector, Action<int> clickCb) : base(connector)
		{
			this.clickCb = clickCb;
			connector.regionImage.GetComponent<Button>().onClick.AddListener(onClick);
			
		}

		public int order
		{
			get
			{
				return m_order;
			}
			set
			{
				m_order = value;			
				connector.numberText.text = m_order.ToString();
                // Setting order also reapplies the highlight light from the current active state.
                setTextBackground(active);
			}
		}

		public int chestsToOpen
		{
			set
			{
				connector.chestsToOpenText.text = value.ToString();
				// The badge is hidden when the count is zero or below.
				connector.chestsToOpenWrapper.SetActive(value > 0);
			}
			
		}

		public string regionName
		{
			set
			{
				connector.regionName.text = value;
			}
		}

        public void setupRegionTexture()
        {
            // The order is formatted to two digits, so order 3 loads
            // ".../shop_weapon_region_icon_03".
            string path = "guiImages/GunShop/shop_weapon_region_icon_" + order.ToString("00");
            connector.regionImage.sprite = Utils.ResourcesLoad<Sprite>(path, false);
        }

        void setTextBackground(bool regionIsSelected)
		{   
            connector.regionLight.gameObject.SetActive(regionIsSelected);
		}

		public bool active
		{
			get
			{
				return m_active;
			}

			set
			{
				m_active = value;
				if(m_active)
				{
					connector.regionLight.gameObject.SetActive(true);
					connector.regionName.gameObject.SetActive(true);
					connector.regionImage.color = Color.yellow;
                    connector.numberInactive.color = Color.yellow;
				}
				else
				{
					connector.regionLight.gameObject.SetActive(false);
					connector.regionName.gameObject.SetActive(false);
					connector.regionImage.color = Color.white;
                    connector.numberInactive.color = Color.white;
				}
			}
		}

		/// <summary>
		/// The gray tint lasts only until active is set again, which resets both colors to yellow
		/// or white.
		/// </summary>
		public void setRegionLocked()
		{
			connector.regionImage.color = Color.gray;
            connector.numberInactive.color = Color.gray;
		}

		void onClick()
		{
			if (clickCb != null)
			{
				clickCb(regionIdx);	
			}			
		}
	}
}
