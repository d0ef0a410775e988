/*
 * Shows one region's licence card in the album. With no region set it shows a coming-soon card.
 * With a locked licence it shows a grey card with a padlock and an unlock button; otherwise it
 * shows the licence level and a progress bar. Pressing unlock hands the current region to the
 * onUserAction callback given at construction, and the region setter does all the drawing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewAlbumLicenceSlot : ViewBase<ViewConnectorAlbumLicenseSlot>
    {
        public Action<Locations.Region> onUserAction;
        private Locations.Region m_oldRegion;
        private Licence.LicenceState m_oldLicenceState;
        private Locations.Region m_region;

        public ViewAlbumLicenceSlot(GameObject go, Action<Locations.Region> onUserAction) : base(go)
        {
            this.onUserAction = onUserAction;
            connector.buttonUnlock.onClick.AddListener(click);
        }

        private void click()
        {
            // This passes the current region, which is null while the card shows coming soon.
            if (onUserAction != null)
                onUserAction(region);
        }
        
        public Locations.Region region
        {
            get
            {
                return m_region;
            }
            set
            {
                m_region = value;

                // When a previous licence state is held, a matching level and point count leaves
                // the card as it is.
                if (m_region != null && m_oldLicenceState != null)
                {
                    var newState = m_region.licenceState;

                    if (newState.level == m_oldLicenceState.level && newState.points == m_oldLicenceState.points)
                    {
                        return; // nothing changed !
                    }
                }
                
                // All optional widgets start hidden, so each branch below turns on only its own.
                // With a region but no licence state, only the name remains, and its colour is not
                // reset.
                connector.imagePadlock                  .gameObject.SetActive(false);
                connector.imageComingSoon               .gameObject.SetActive(false);
                connector.buttonUnlock                  .gameObject.SetActive(false);
                connector.licenceProgressWrapper        .SetActive(false);

                if (m_region == null)
                {
                    connector.imageComingSoon.gameObject.SetActive(true);
                    connector.textRegionName.color = Utils.hexToColor("#F4A201");
                    connector.textRegionName.text  = Model.Common.GetText("region.locked.comingsoon");
                }
                else
                {
                    connector.textRegionName.text = m_region.Name;

                    if (m_region.licenceState != null)
                    {
                        connector.imageLicenseBig.bundle = m_region.licenceState.licence;
                        var isLocked = m_region.licenceState.isLocked();

                        connector.grayscaleLicense.grayscale = isLocked ? 1 : 0;

                        if (isLocked)
                        {
                            connector.textRegionName.color = Utils.hexToColor("#B0B0B0");

                            connector.buttonUnlock.gameObject.SetActive(true);
                            connector.imagePadlock.gameObject.SetActive(true);
                        }
                        else
                        {
                            connector.textRegionName.color = Color.white;

                            connector.licenceProgressWrapper        .SetActive(true);
                            // A percentage of 45 becomes 0.45 for the bar.
                            connector.licenceBar.progress = m_region.licenceState.levelProgressPercent / 100f;
                            // The bar is tinted with the licence's own hex colour string.
                            connector.licenceBarImg.color = Utils.hexToColor(m_region.licenceState.licence.color);

                            connector.imagelicenseSmall.bundle = m_region.licenceState.licence;
                            connector.textLevel        .text   = m_region.licenceState.level.ToString();
                        }
                    }
                }
            }
        }
    }
}
