/*
 * Builds the on-screen card for one offer pack, in one of two modes chosen by the pack model. For
 * a weapon pack it creates an automatic upgrade renderer that shows the weapon model, wires the
 * weapon button and tooltip, and expects the owner to call update, freeze, unfreeze and dispose on
 * it. For any other pack it fills up to four item slots, one ViewOfferpackItem per item, and hides
 * the unused slots. Each ViewOfferpackItem shows the slot widget that matches the item's type, the
 * amount, and the chosen background style.
 */
using UnityEngine;
using Payments;
using System.Collections.Generic;

namespace Gui
{
    public class ViewOfferpack : ViewBase<ConnectorOfferpack>
    {
        /// <summary>
        /// Pack whose model decides the display mode and whose id is sent with the weapon click
        /// action.
        /// </summary>
        private Offerpacks.OfferpackState state;
        private System.Action<GameStates.StateDisplayOfferpacks.UserAction> onUserAction;
        /// <summary>
        /// Set only for weapon packs; the public methods check it for null so they do nothing on
        /// item packs and after dispose.
        /// </summary>
        private WeaponUpgrades.RenderUpgradesAutomatic m_renderingSystem;
        private Items.Weapon m_weapon;
        private Vector3 m_baseWrapperPosition;
        /// <summary>
        /// Camera offset applied once in setupWeapon.
        /// </summary>
        private Vector3 m_cameraDelta = new Vector3(0, 0.2f, 0);
        /// <summary>
        /// Axis and speed for the constant spin in update; speed is per second.
        /// </summary>
        private Vector3 m_rotationDelta = new Vector3(1, 0);
        private float m_rotationSpeed = 20.0f;

        public ViewOfferpack(Offerpacks.OfferpackState offerpackState, string prefabPath, bool grayscale, bool bgFrame, System.Action<GameStates.StateDisplayOfferpacks.UserAction> onUserAction)
                : base(prefabPath)
        {
            this.state = offerpackState;
            this.onUserAction = onUserAction;
            // Weapon packs skip createUI, so their item slots are never filled or hidden here.
            if (offerpackState.model().isWeapon())
            {
                loadWeapon();
                // Must follow loadWeapon, because setupWeapon assigns the weapon to the renderer
                // created there.
                setupWeapon();
            }
            else
            {
                createUI(grayscale, bgFrame);
            }
            // Starts hidden for both modes; for item packs the call does nothing because no
            // renderer exists.
            setWeaponVisibility(false);
        }

        private void loadWeapon() {
            m_renderingSystem = new WeaponUpgrades.RenderUpgradesAutomatic(true, () => {}, () => {});
        }

        public void setWeaponVisibility(bool isVisible) {
            if(m_renderingSystem != null) {
                m_renderingSystem.setWeaponVisibility(isVisible);
            }
        }

        private void createUI(bool grayscale, bool bgFrame)
        {
            List<Items.ItemRef> items = state.model().items;
            int i = 0;

            // The index carries over into the second loop, so slots after the last item are the
            // ones that get hidden. With 3 items, slots 0 to 2 are filled and slot 3 is turned
            // off.
            for (; i < items.Count; ++i)
            {
                Items.ItemRef item = items[i];
                ConnectorOfferpackItem itemConnector = connector.items[i].getComponentFromInstance<ConnectorOfferpackItem>();
                new ViewOfferpackItem(itemConnector, item, grayscale, bgFrame);
            }
            
            // The fixed bound of 4 expects the connector to hold four slots; more than four items
            // would index past them in the first loop.
            for (; i < 4; ++i)
            {
                connector.items[i].gameObject.SetActive(false);
            }
        }

        private void setupWeapon() {
            // Only the first item is shown. If it is not a Weapon, the cast gives null and
            // createTooltip then returns null.
            m_weapon = state.model().items[0].Item as Items.Weapon;

            connector.weaponButton.onClick.AddListener(onWeaponClick);
            m_renderingSystem.weapon = m_weapon;
            m_renderingSystem.moveCameraByDelta(m_cameraDelta);
            connector.tooltip.createTooltip = createTooltip;
        }

        private ITooltip createTooltip() {
            if(m_weapon != null) {
                return new ViewTooltipWithDescription(m_weapon.Name, m_weapon.Description, GuiUtils.SortLayer.TOOLTIP, true);
            }
            return null;
        }

        private void onWeaponClick() {
            onUserAction(new GameStates.StateDisplayOfferpacks.UserAction(GameStates.StateDisplayOfferpacks.UserAction.EAction.CLICK_WEAPON, state.offerpackId));
        }

        /// <summary>
        /// Spin uses unscaled time, so the weapon keeps turning while the game time scale is
        /// changed. At 20 per second and a 0.05 s frame the step is 1.0.
        /// </summary>
        public void update() {
            if(m_renderingSystem != null) {
                m_renderingSystem.update();
                m_renderingSystem.rotateByDelta(m_rotationDelta, m_rotationSpeed * Time.unscaledDeltaTime, 0);
            }
        }

        public void freeze() {
            if(m_renderingSystem != null) {
                m_renderingSystem.freeze();
            }
        }

        public void unfreeze() {
            if(m_renderingSystem != null) {
                m_renderingSystem.unfreeze();
            }
        }

        /// <summary>
        /// The renderer is released and cleared before the base view is disposed, so later update
        /// calls become no-ops.
        /// </summary>
        public override void dispose() {
            if(m_renderingSystem != null) {
                m_renderingSystem.dispose();
                m_renderingSystem = null;
            }
            base.dispose();
        }
    }

    public class ViewOfferpackItem : ViewBase<ConnectorOfferpackItem>
    {
        public ViewOfferpackItem(ConnectorOfferpackItem connector, Items.ItemRef item, bool grayscale, bool bgFrame)
                : base(connector)
        {
            // Exactly one of the three widgets (perk, weapon part, plain icon) stays active; each
            // branch turns the other two off.
            if (item.Item is Items.Perk)
            {
                Items.Perk perk = item.Item as Items.Perk;
                connector.perk.gameObject.SetActive(true);
                connector.perk.getComponentFromInstance<ConnectorPerkSlot>().fill(perk);
                connector.weaponPart.gameObject.SetActive(false);
                connector.itemIcon.gameObject.SetActive(false);
                connector.itemName.text = Model.GameContext.Get.perksManager.perkName(perk);
            }
            else if (item.Item is Items.WeaponPart)
            {
                Items.WeaponPart part = item.Item as Items.WeaponPart;
                connector.weaponPart.gameObject.SetActive(true);
                connector.weaponPart.getComponentFromInstance<ConnectorWeaponPart>().fill(part, null);
                connector.perk.gameObject.SetActive(false);
                connector.itemIcon.gameObject.SetActive(false);
                // The part name comes from a text key built from the part type.
                connector.itemName.text = Model.Common.GetText("part.upgrade." + part.type);
            }
            else
            {
                connector.itemIcon.gameObject.SetActive(true);
                connector.itemIcon.bundle = item.Item;
                connector.perk.gameObject.SetActive(false);
                connector.weaponPart.gameObject.SetActive(false);
                connector.itemName.text = item.Item.Name;
            }
            connector.amount.text = item.Amount.ToString();
            
            // Grayscale is only ever turned on here, never reset to 0, because each item view is
            // built once.
            if (grayscale)
            {
                foreach (ImageGrayscaleControler grayscaler in connector.bgGrayscales)
                {
                    grayscaler.grayscale = 1f;
                }
            }
            // The two backgrounds are exclusive: bgFrame true shows notNormalBg and hides
            // normalBg.
            connector.normalBg.SetActive(!bgFrame);
            connector.notNormalBg.SetActive(bgFrame);
        }
    }
}
