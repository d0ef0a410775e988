/*
 * Shows one region thumbnail with its number, a locked tint and a selected or inactive background.
 * Changing regionIndex or regionIsSelected reloads the sprite and swaps the backgrounds. A click
 * reports the index to listenerOnRegionClick.
 */
using Gui;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ConnectorRegionMiniature : ViewConnectorBase
{
	public Text textNumber;

	public Image imageRegion;
	public Image bgSelected;
	public Image bgInactive;

	private int m_regionIndex = -1;
	private bool m_regionIsSelected;
	private bool m_regionIsLocked;

	public Color lockedColor;

	public Text upgradablePerks;

	public GameObject upgradablePerksIcon;

    public OnRegionClick listenerOnRegionClick;

    public delegate void OnRegionClick(int index);

	public bool regionIsLocked {
		get { return m_regionIsLocked; }
		set { 
			m_regionIsLocked = value; 

			// Locked tints the icon and both backgrounds with lockedColor; unlocked resets them to
			// white.
			Color color = value ? lockedColor : Color.white;

			imageRegion.color = color;
			bgInactive.color = color;
			bgSelected.color = color;
		}
	}

	public bool regionIsSelected {
		get { return m_regionIsSelected; }
		set { 
			m_regionIsSelected = value;

			setupRegionTexture(imageRegion, regionIndex, regionIsSelected);
			setTextBackground(regionIsSelected);
		}
	}

	public int regionIndex {
		get { return m_regionIndex; }
		set { 
			m_regionIndex = value;

			setupRegionTexture(imageRegion, regionIndex, regionIsSelected);
			setTextBackground(regionIsSelected);
		}
	}

	private void setupRegionTexture(Image imageRegion, int regionIndex, bool selected)
	{
		// Only positive indices load a sprite; the default -1 keeps the current one but still
		// writes "-1" as text. For index 3 selected, the path ends in
		// "shop_weapon_region_icon_03_active".
		if (regionIndex > 0) {
			String path = "guiImages/GunShop/shop_weapon_region_icon_" + regionIndex.ToString("00") + (selected ? "_active" : string.Empty);
			imageRegion.sprite = Utils.ResourcesLoad<Sprite>(path);
		}

		textNumber.text = regionIndex.ToString();
	}

	private void setTextBackground(bool regionIsSelected)
	{
		// Exactly one of the two backgrounds is active at a time.
		bgInactive.gameObject.SetActive(!regionIsSelected);
		bgSelected.gameObject.SetActive(regionIsSelected);
	}

    public void HandleOnPointerClick() {
        if (listenerOnRegionClick != null) {
            listenerOnRegionClick(regionIndex);
        }
    }
}
