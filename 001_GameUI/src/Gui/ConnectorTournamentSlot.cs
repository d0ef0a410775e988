/*
 * One leaderboard row that ViewTournament fills: place, points, profile, click buttons and
 * highlight backgrounds for the player's own row. setupAnimalPointsTooltip stores the
 * hunted-animal info and gives the tooltip owner a factory that builds a points tooltip only while
 * that info is set.
 */
using Model;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Gui
{
    public class ConnectorTournamentSlot : MonoBehaviour
    {
        public Text place;
        public Button button;
        public Button playerButton;
        public Button pointsButton;
        public Text points;
        public ProfileComponent profileComponent;
        public GameObject[] bgSelected;
        public TooltipOwner animalPointsToolTip;

        /// <summary>
        /// Stays null until setupAnimalPointsTooltip runs; ViewTournament calls it only for records
        /// that carry species data.
        /// </summary>
        private HuntingInfo.HuntedAnimalInfo m_hunted;

        public void setupAnimalPointsTooltip(HuntingInfo.HuntedAnimalInfo hunted) {
            m_hunted = hunted;
            animalPointsToolTip.createTooltip = createAnimalPointsTooltip;
        }

        private ITooltip createAnimalPointsTooltip() {
            if (m_hunted != null) {
                return new ViewTooltipHuntedPoints(m_hunted, GuiUtils.SortLayer.TOOLTIP);
            }
            return null;
        }
    }
}
