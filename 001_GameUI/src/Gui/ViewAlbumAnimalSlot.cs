/*
 * Shows one species slot in the album: its name, icon, points and medal shield, plus a tooltip
 * built on demand. Data arrives through two setters, species and huntedAndBadge, and either may
 * come first. Nothing is drawn until a species is present, and setting the species redraws with
 * whatever hunted record is already held. Each redraw clears all shields, so one is shown only
 * when refreshBadge is called afterwards.
 */
using Animals;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewAlbumAnimalSlot : ViewBase<ViewConnectorAlbumAnimalSlot>
    {
        public delegate void OnClickAction();
        public OnClickAction onClickAction;

        private HuntedAnimalInfoAndBadge m_huntedAndBadge;
        private Species m_species;

        public ViewAlbumAnimalSlot(ViewConnectorAlbumAnimalSlot vc) : base(vc)
        {
            // The tooltip owner calls this factory when it needs a tooltip; with no species set,
            // it gets null.
            connector.shieldsTooltip.createTooltip = createShieldsTooltip;
        }

        private ITooltip createShieldsTooltip()
        {
            if (m_species != null)
            {
                return new ViewTooltipWithShields(m_species);
            }
            return null;
        }

        public HuntedAnimalInfoAndBadge huntedAndBadge 
        { 
            get 
            {
                return m_huntedAndBadge; 
            }
            set
            {
                // This is compared by reference, so reassigning the same object after changing its
                // fields does not redraw.
                if (m_huntedAndBadge != value)
                {
                    m_huntedAndBadge = value;
                    refreshHunted();
                }
            }
        }

        public HuntingInfo.HuntedAnimalInfo hunted
        {
            get
            {
                if (m_huntedAndBadge != null)
                    return m_huntedAndBadge.hunted;
                else
                    return null;
            }
        }

        private void refreshHunted()
        {
            // Without a species there is no icon to load, so hunted data set first waits here
            // until the species setter calls this again.
            if (m_species == null)
            {
                return;
            }

            resetBadges();

            if (hunted != null) //  zdobyte
            {
                connector.pointsText.text = hunted.points.formatPts();
                connector.animalIcon.path = m_species.findRepresentative().getPathToIcon68x68();  // medium icon - 68
                connector.animalIcon.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            else // niezdobyte
            {
                connector.pointsText.text = ViewPlayerProfileWindow.getEmptyText();
                connector.animalIcon.path = m_species.findRepresentative().getPathToIcon68x68();
                // For a species not yet hunted, the same icon is tinted near black at full alpha.
                connector.animalIcon.GetComponent<Image>().color = new Color(0.1f, 0.1f, 0.1f, 1f);
            }

        }

        public void refreshBadge()
        {
            if (hunted != null)
            {
                // Thresholds are tested from gold down, so only the highest shield reached turns
                // on. With gold 100, silver 60 and bronze 30, 75 points shows silver and 20 points
                // shows the empty shield.
                if (hunted.points >= species.medalGold)
                    connector.shieldGold.gameObject.SetActive(true);
                else if (hunted.points >= species.medalSilver)
                    connector.shieldSilver.gameObject.SetActive(true);
                else if (hunted.points >= species.medalBronze)
                    connector.shieldBronze.gameObject.SetActive(true);
                else
                    connector.shieldEmpty.gameObject.SetActive(true);
            }
            else
            {
                connector.shieldEmpty.gameObject.SetActive(true);
            }
        }

       public UnityEngine.Vector2 getShieldContainerGlobalPosition()
        {
            // The empty shield's rect is used as the reference even when another shield is the one
            // shown.
            var goCont = connector.shieldEmpty.gameObject;

            return GuiUtils.getRectInScreenSpace(goCont.GetComponent<RectTransform>()).center;
        }

        private void resetBadges()
        {
            connector.shieldEmpty.gameObject.SetActive(false);
            connector.shieldGold.gameObject.SetActive(false);
            connector.shieldSilver.gameObject.SetActive(false);
            connector.shieldBronze.gameObject.SetActive(false);
        }

        public Species species
        {
            get
            {
                return m_species;
            }
            set
            {
                if (m_species != value)
                {
                    m_species = value;
                    connector.root.gameObject.SetActive(true);
                    connector.nameText.text = m_species.Name.CutDown(16);
                    refreshHunted();
                }
            }        
        }

        public void show()
        {
            connector.root.gameObject.SetActive(true);
        }

        public void hide()
        {
            connector.root.gameObject.SetActive(false);
        }
    }
}
