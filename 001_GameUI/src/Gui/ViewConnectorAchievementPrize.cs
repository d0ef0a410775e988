/*
 * Drives one category prize widget: it shows an item's icon and amount, and it switches between
 * active and inactive backgrounds and amount texts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAchievementPrize : ViewConnectorBase
    {
        public GameObject activeBg;
        public GameObject inactiveBg;

        public Text activeAmountText;
        public Text inactiveAmountText;
        public SpriteFromBundleLoader icon;
        private bool m_active;
        private Items.ItemRef m_itemRef;

        public void setItemRef(Items.ItemRef itemRef)
        {
            m_itemRef = itemRef;
            // Both amount texts are written, so a later active toggle needs no reformatting.
            setAmount(m_itemRef.Amount);
            icon.bundle = m_itemRef.Item;
        }

        private void setAmount(int amount)
        {
            activeAmountText.text = amount.ToString();
            inactiveAmountText.text = amount.ToString();
        }

        public bool active
        {
            get
            {
                return m_active;
            }
            set
            {
                // Only a change redraws. Because m_active starts as false, setting false on a new
                // widget leaves the prefab's own visibility untouched.
                if (m_active != value)
                {
                    m_active = value;
                    updateView();
                }
            }
        }

        private void updateView()
        {
            activeBg.SetActive(m_active);
            inactiveBg.SetActive(!m_active);
            activeAmountText.gameObject.SetActive(m_active);
            inactiveAmountText.gameObject.SetActive(!m_active);
        }
    }
}
