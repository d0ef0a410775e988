/*
 * Wraps one prize card in the reveal sequence. It exposes the card's animator, lazily resolved
 * perk and weapon-part slot components, and setters that fill the generic item and
 * duplicate-compensation displays. Setting bgColor only records which background object to use;
 * showBG and hideBG toggle that object later, when the cards view's animation callbacks call them.
 */
using UnityEngine;
using UnityEngine.UI;
using Items;

namespace Gui {
    public class ViewChestCard : ViewBase<ViewConnectorChestCard> {
        private ConnectorPerkSlot m_perkSlot;
        /// <summary>
        /// Background picked by the last bgColor assignment; it stays null until bgColor is set.
        /// </summary>
        private GameObject bgObject;
        private ConnectorWeaponPart m_weaponPartSlot;

        public enum BackgroundColor
        {
            BLUE,
            GREEN,
            GOLD,
            PURPLE,
            WHITE
        }

        public ViewChestCard(GameObject go) : base(go) {
        }

        public Animator animator {
            get {
                return connector.animator;
            }
        }

        /// <summary>
        /// Resolved from the injected instance on first access and cached, so later reads skip
        /// GetComponent.
        /// </summary>
        public ConnectorPerkSlot perkSlot {
            get {
                if (m_perkSlot == null) m_perkSlot = connector.perk.injectedInstance.GetComponent<ConnectorPerkSlot>();
                return m_perkSlot;
            }
        }

        /// <summary>
        /// Only records the chosen object. It is not activated until showBG, and a previously
        /// chosen background is not hidden here.
        /// </summary>
        public BackgroundColor bgColor { set {
                switch(value)
                {
                    case BackgroundColor.BLUE:
                        bgObject = connector.blueBG;
                        break;                        
                    case BackgroundColor.GREEN:
                        bgObject = connector.greenBG;
                        break;                    
                    case BackgroundColor.GOLD:
                        bgObject = connector.goldBG ;
                        break;
                    case BackgroundColor.PURPLE:
                        bgObject = connector.purpleBG ;
                        break;
                    case BackgroundColor.WHITE:
                        bgObject = connector.whiteBG ;
                        break;
                }
                
            }
        }

        public ConnectorWeaponPart weaponPartSlot {
            get {
                if (m_weaponPartSlot == null) m_weaponPartSlot = connector.weaponPart.injectedInstance.GetComponent<ConnectorWeaponPart>();
                return m_weaponPartSlot;
            }
        }

        public GameObject itemSlot {
            get {                
                return connector.item;
            }
        }

        /// <summary>
        /// A null value hides the item slot. Otherwise the amount text and icon bundle are filled
        /// before the slot is activated.
        /// </summary>
        public ItemRef item { set {
                if (value == null) {
                    connector.item.SetActive(false);
                } else {
                    connector.itemAmount.text = value.Amount.ToString();
                    connector.itemIcon.bundle = value.Item;
                    connector.item.SetActive(true);
                }
            } 
        }

        /// <summary>
        /// Follows the same pattern as item, for the compensation shown when a prize duplicates
        /// something already owned.
        /// </summary>
        public ItemRef duplicate { set {
                if (value == null) {
                    connector.duplicate.SetActive(false);
                } else {
                    connector.duplicateAmount.text = value.Amount.ToString();
                    connector.duplicateIcon.bundle = value.Item;
                    connector.duplicate.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Does nothing if bgColor was never set.
        /// </summary>
        public void showBG() {
            if (null != bgObject) {
                bgObject.SetActive(true);
            }
        }

        public void hideBG() {
            if (null != bgObject) {
                bgObject.SetActive(false);
            }
        }
    }
}
