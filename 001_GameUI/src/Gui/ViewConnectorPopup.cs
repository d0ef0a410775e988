/*
 * Exposes the texts, buttons and icon images of the generic popup, and switches which single icon
 * is visible. The enum-to-image map is built lazily on first use, after the serialized image
 * fields are assigned. setIconType then activates the chosen image and deactivates the others.
 */
namespace Gui{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;

    public class ViewConnectorPopup : ViewConnectorBase{

        public enum EIconType { AMMO, GOLD, BAITS, WEAPON, TICKET, TECHNICAL, DUEL_WON, DUEL_LEAVE, DUEL_LOST, DUEL_OVERTIME, ERROR, AVATAR };

        /// <summary>
        /// Filled once by buildIconsDictionary. Any non-empty map is taken as complete.
        /// </summary>
        Dictionary<EIconType, Image> m_iconsDict = new Dictionary<EIconType, Image>();

        public Text textTitle;
        
        public Text textDescription;

        public Text textButtonGreen;
        public Button buttonGreen;

        public Text textButtonGold;
        public Button buttonGold;

        public Text textButtonRed;
        public Button buttonRed;
        
        public Image iconPopUp;
		
		public GameObject iconParent;
        public Image iconAmmo;
        public Image iconGold;
        public Image iconBaits;
        public Image iconWeapon;
        public Image iconTicket;
        public Image iconTechnical;
        public Image iconDuelWon;
        public Image iconDuelLeave;
        public Image iconError;
        public Image iconDuelOvertime;
        public Image iconAvatar;

        void buildIconsDictionary(){
            if(m_iconsDict.Count > 0) return; // already built

            m_iconsDict.Add(EIconType.AMMO, iconAmmo);
            m_iconsDict.Add(EIconType.GOLD, iconGold);
            m_iconsDict.Add(EIconType.BAITS, iconBaits);
            m_iconsDict.Add(EIconType.WEAPON, iconWeapon);
            m_iconsDict.Add(EIconType.TICKET, iconTicket);
            m_iconsDict.Add(EIconType.TECHNICAL, iconTechnical);
            m_iconsDict.Add(EIconType.DUEL_WON, iconDuelWon);
            m_iconsDict.Add(EIconType.DUEL_LEAVE, iconDuelLeave);
            // DUEL_LOST reuses the leave image, so choosing either type shows the same icon.
            m_iconsDict.Add(EIconType.DUEL_LOST, iconDuelLeave);
            m_iconsDict.Add(EIconType.ERROR, iconError);
            m_iconsDict.Add(EIconType.DUEL_OVERTIME, iconDuelOvertime);
            m_iconsDict.Add(EIconType.AVATAR, iconAvatar);
        }

        public void setIconType(EIconType icon) {
            buildIconsDictionary();

            Image chosen;
            // If the mapped image field is null, chosen is null and never matches, so every
            // non-null icon is turned off.
            m_iconsDict.TryGetValue(icon, out chosen);
            foreach(KeyValuePair<EIconType, Image> pair in m_iconsDict) {
                // Turns the chosen icon on and every other icon off. Null images are skipped.
                if(pair.Value != null) {
                    pair.Value.gameObject.SetActive(pair.Value == chosen);
                }
            }
        }
    };
}
