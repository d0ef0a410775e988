/*
 * Loads and instantiates a chest scene prefab chosen by the chest's color, tints its mesh by
 * region, and hands the prize list to a ViewChestCards view. That view stays hidden until two
 * events have both happened: the "lockopen" box animation finishing and onAcceptMessage being
 * called, in either order. Whichever event arrives first only sets its waiting flag, and the
 * second clears it and shows the cards. The callback given to the constructor goes to the cards
 * view, which runs it once every prize has been revealed. start must run before either event, and
 * dispose tears down both the scene and the cards view.
 */
using UnityEngine;
using System.Collections.Generic;
using Items;

namespace Gui {
    public class ChestRenderer
    {
        private GameObject m_scene = null;
        private ChestAnimationConnector m_connector;
        private ViewChestCards cardsView = null;
        private ViewChestCards.OnFinished prizesShown = null;
        private Chest chest = null;
        private List<ItemRef> prizes = null;
        /// <summary>
        /// Set when the accept message arrived before the lock-open animation ended, so showPrizes
        /// can reveal the cards as soon as the animation finishes.
        /// </summary>
        private bool isWaitingForAnimation = false;
        /// <summary>
        /// Set when the animation ended first, so the cards wait for onAcceptMessage.
        /// </summary>
        private bool isWaitingForAcceptMessage = false;

        public ChestRenderer(Chest chest, List<ItemRef> prizes, ViewChestCards.OnFinished cb) {
            this.chest = chest;
            this.prizes = prizes;
            this.prizesShown = cb;
        }

        public void start() 
        {
            // Fog is turned off globally before the chest scene is created.
            RenderSettings.fog = false;
            // The resource path is "Chest/" followed by the chest color, so each color needs its
            // own prefab under that folder.
            m_scene = GameObject.Instantiate(Utils.ResourcesLoad<GameObject>("Chest/"+ chest.color, false));            
            m_connector = m_scene.GetComponent<ChestAnimationConnector>();
            AnimationsHelper.addAnimationEndCallback(m_connector.boxAnimator, "lockopen", showPrizes);
            setChestColor();
            cardsView = new ViewChestCards(prizes, prizesShown);
            // The cards are built now but kept hidden until both the animation and the accept
            // message have occurred.
            cardsView.visible = false;            
        }
    
        public void dispose() 
        {
            GameObject.Destroy(m_scene);
            m_scene = null;
            m_connector = null;
            if(cardsView != null)
            {
                cardsView.dispose();
                cardsView = null;
            }
        }

        /// <summary>
        /// Second half of the handshake with showPrizes: if the animation is already done the cards
        /// appear now, otherwise the flag makes showPrizes reveal them later.
        /// </summary>
        public void onAcceptMessage() 
        {
            if(isWaitingForAcceptMessage)
            {
                isWaitingForAcceptMessage = false;
                cardsView.visible = true;
            }
            else
            {
                isWaitingForAnimation = true;
            }
            
        }

        void showPrizes()
        {
            
            if(isWaitingForAnimation)
            {
                isWaitingForAnimation = false;
                cardsView.visible = true;
                
            }
            else
            {
                isWaitingForAcceptMessage = true;
            }
        }

        void setChestColor()
        {
            // Only the second material slot of the skinned mesh is tinted, so the mesh needs at
            // least two materials.
            Material mat = m_connector.skinnedMesh.materials[1];
            if(chest.regionId == "region.alaska")
            {
                mat.SetColor("_Color", new Color32(156, 163, 178, 244)); //#9CA3B2F4
            }      
            else if(chest.regionId == "region.central.europe")
            { 
                mat.SetColor("_Color", new Color32(137, 183, 35, 255)); //#89B723FF
            } 
            else if(chest.regionId == "region.north.america")
            {    
                mat.SetColor("_Color", new Color32(21, 171, 240, 255)); //#15ABF0FF
            } 
            else if(chest.regionId == "region.east.siberia")
            {    
                mat.SetColor("_Color", new Color32(255, 126, 21, 255)); //#FF7E15FF
            }
            else if(chest.regionId == "region.horn.africa")
            {    
                mat.SetColor("_Color", new Color32(106, 32, 211, 158)); //#6A20D39E
            }           
            else
            {            
                // Any region id not matched above, including a null id, gets this fallback tint.
                mat.SetColor("_Color", new Color32(0, 0, 0, 148));  //#00000094
            }
        }

    }
}
