/*
 * Renders one adventure task card through its connector, picking one of five layouts: main current
 * task, main reward-chest task, previous accomplished task, previous reward task, or upcoming task
 * shown face down. Assigning task calls show, which compares the main flag saved by the last init
 * with the current one. The card flips when a task becomes main and is stamped when it stops being
 * main; otherwise the card is redrawn at once. Animator callbacks registered in resetAnimator run
 * init partway through each animation and doneAnimating at its end. fillCounter and fillStars are
 * static so other views can fill the same widgets.
 */
using ClientConnection;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
    public class ViewAdventureTask : ViewBase<ViewConnectorAdventureTask>
    {
        /// <summary>
        /// Maximum hunt-summary stars; fillStars expects at least this many entries in the stars
        /// array.
        /// </summary>
        private const int STARS = 3;

        public delegate void OnClick(ViewAdventureTask view);
        /// <summary>
        /// Called with this view from buttonClicked; null leaves the button inert.
        /// </summary>
        protected OnClick onClick = null;

        /// <summary>
        /// Called without a null check from initButton, so it must be set whenever init draws a
        /// main task.
        /// </summary>
        protected System.Func<bool> hasPrizesToCollect = null;
        private Action doneAnimating = null;
        
        public ViewPrizeSlot[] prizeSlots;
        public ViewAdventurePrizeOnBar prizeOnBar;

        /// <summary>
        /// Null until the first init completes, so the first show never animates.
        /// </summary>
        private PreviousState previousState = null;

        private class PreviousState 
        {
            public bool main;
            public ClientConnection.EnumTypes.MissionNodeState state;
        }

        protected Missions.Task m_task = null;

        /// <summary>
        /// Must be set before task is assigned, because the setter uses it at once to choose both
        /// layout and animation.
        /// </summary>
        public bool main = false;
        protected readonly Color gray = new Color(.6f, .6f, .6f);

        /// <summary>
        /// For subclasses that wrap an existing GameObject instead of loading the default prefab.
        /// </summary>
        protected ViewAdventureTask(GameObject go, System.Func<bool> hasPrizesToCollect, OnClick onClick, Action doneAnimating) : base(go)
        {
            construct(hasPrizesToCollect, onClick, doneAnimating);
        }

        public ViewAdventureTask(Transform parent, System.Func<bool> hasPrizesToCollect, OnClick onClick, Action doneAnimating)
            : base("GUI/Adventures/AdventureTask", GuiUtils.SortLayer.MAIN, parent)
        {
                construct(hasPrizesToCollect, onClick, doneAnimating);
        }

        private void construct(System.Func<bool> hasPrizesToCollect, OnClick onClick, Action doneAnimating)
        {
            this.onClick = onClick;
            this.doneAnimating = doneAnimating;
            this.hasPrizesToCollect = hasPrizesToCollect;

            // One slot per injected reward prefab, so the prefab fixes how many prizes can be
            // shown.
            prizeSlots = new ViewPrizeSlot[connector.rewards.Length];
            for (int i = 0; i < connector.rewards.Length; i++)
            {
                prizeSlots[i] = new ViewPrizeSlot(connector.rewards[i].injectedInstance.GetComponent<ViewConnectorPrizeSlot>());
            }

            connector.button.onClick.RemoveListener(buttonClicked); // this is to disallow multiple clicks after skip
            connector.button.onClick.AddListener(buttonClicked);

            resetAnimator();

            // Shown only when both debug inputs and the fps debug setting are enabled.
            connector.debugSkipButton.gameObject.SetActive(Model.DebugSettings.get.allowDebugInputs && Model.DebugSettings.get.fps);
        }

        /// <summary>
        /// Returns the inner container, not the root object's transform.
        /// </summary>
        public RectTransform rectTransform
        {
            get { return connector.innerContainer; }
        }

        protected void buttonClicked()
        {
            if(onClick != null)
            {
                onClick(this);
            }
        }

        /// <summary>
        /// The setter redraws immediately through show, possibly via animation, so set main first.
        /// </summary>
        public virtual Missions.Task task
        {
            get { return m_task; }
            set
            {
                m_task = value;
                show();
            }
        }

        /// <summary>
        /// Reactivating the animator's object restarts it from its default state, and clearing
        /// callbacks first keeps repeated calls from stacking handlers.
        /// </summary>
        public void resetAnimator()
        {
            connector.animator.gameObject.SetActive(false);
            connector.animator.gameObject.SetActive(true);
            AnimationsHelper.clearCallbacks(connector.animator);
            // At the end of the hide (flip) animation the content is swapped while the card is
            // face down.
            AnimationsHelper.addAnimationCallback(connector.animator, new EnhancedAnimationController.AnimationCallback("hide", EnhancedAnimationController.AnimationPoint.FINISH, init));
            AnimationsHelper.addAnimationCallback(connector.animator, new EnhancedAnimationController.AnimationCallback("show", EnhancedAnimationController.AnimationPoint.FINISH, taskDoneAnimating));
            // A stamp redraws the card as soon as it starts, and the end of stamp or show reports
            // completion.
            AnimationsHelper.addAnimationCallback(connector.animator, new EnhancedAnimationController.AnimationCallback("stamp", EnhancedAnimationController.AnimationPoint.START, init));
            AnimationsHelper.addAnimationCallback(connector.animator, new EnhancedAnimationController.AnimationCallback("stamp", EnhancedAnimationController.AnimationPoint.FINISH, taskDoneAnimating));
        }

        /// <summary>
        /// Animates only the fixed rewards, which sit after the random ones; for 2 random and 3
        /// fixed rewards with 4 slots, firstPrize is 2 and prizesToCollect is 4, so slots 2 and 3
        /// play.
        /// </summary>
        public void playCollectAnimation(EnhancedAnimationController.AnimationAction collectAnimationFinished)
        {
            // Clamped so a task with more rewards than slots never indexes past prizeSlots.
            // Fixed rewards follow the random rewards in the slots, as laid out by fillDescription.
            int firstPrize = System.Math.Min(task.randomRewards.Count, prizeSlots.Length);
            int prizesToCollect = System.Math.Min(firstPrize + task.rewards.Count, prizeSlots.Length);

            // Collection applies only to a main, accomplished, non-reward task with at least one
            // fixed reward in a slot; in every other case the callback runs at once.
            if(main && task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED && task.taskMode != ClientConnection.EnumTypes.ETaskMode.REWARD && prizesToCollect > firstPrize)
            {
                // Only the first collected slot carries the finished callback, so completion is
                // reported once.
                prizeSlots[firstPrize].collectAnimationFinished = collectAnimationFinished;
                for (int i = firstPrize; i < prizesToCollect; ++i)
                {
                    prizeSlots[i].playCollectAnimation();
                }
            }
            else if(collectAnimationFinished != null)
            {
                collectAnimationFinished();
            }
        }

        /// <summary>
        /// Each call adds listeners without removing earlier ones; the optional action runs after
        /// the skip is requested.
        /// </summary>
        public void createDebugListener(Locations.Location location, Missions.Task nextTask, UnityAction action = null)
        {
            connector.debugSkipButton.onClick.AddListener(() => skipTask(location, nextTask));
            if (action != null)
            {
                connector.debugSkipButton.onClick.AddListener(action);
            }
        }

        protected virtual void init()
        { 
            // Animator callbacks may fire before any task is assigned, so a missing task is
            // ignored.
            if(m_task == null)
            {
                return;
            }

            connector.cardIcon.sprite = getSprite();
            connector.cornerIcon.sprite = getSprite();

            // Only previous, accomplished non-main cards are greyed; main cards and upcoming cards
            // stay in colour.
            grayscale = !main && m_task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED;

            if (main)
            {
                if (m_task.taskMode == ClientConnection.EnumTypes.ETaskMode.REWARD)
                {
                    // Reward mode reads the chest from the first fixed reward; the dictionary
                    // lookup throws if the id is absent, and a non-chest item yields null.
                    var chestReward = Items.Item.Dictionary[m_task.rewards[0].Item.Id] as Items.Chest;
                    fillCurrentRewardTask(chestReward);
                }
                else
                {
                    fillCurrentTask();
                }
            }
            else
            {
                switch (m_task.state)
                {
                    case ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED:
                        if (m_task.taskMode == ClientConnection.EnumTypes.ETaskMode.REWARD)
                        {
                            var chestReward = Items.Item.Dictionary[m_task.rewards[0].Item.Id] as Items.Chest;
                            fillPreviousRewardTask(chestReward);
                        }
                        else
                        {
                            fillPreviousTask();
                        }
                        break;
                    case ClientConnection.EnumTypes.MissionNodeState.UNACCOMPLISHED:
                        fillNextTask();
                        break;
                    default:
                        // A non-main card accepts only accomplished or unaccomplished tasks.
                        throw new System.Exception("unsupported task state");
                }
            }

            // Saved so the next task assignment can compare main flags and pick flip, stamp or no
            // animation.
            previousState = new PreviousState() { main = this.main, state = task.state };
        }

        private void taskDoneAnimating()
        {
            if (doneAnimating != null)
            {
                doneAnimating();
            }
        }

        private void show()
        {
            // When animating, init and taskDoneAnimating run later from the animator callbacks,
            // not here.
            if (animateCardFlip)
            {
                connector.animator.SetTrigger("hideCard");
            }
            else if (animateStamp)
            {
                connector.animator.SetTrigger("stampCard");
            }
            else
            {
                init();
                taskDoneAnimating();
            }
        }

        /// <summary>
        /// With the default price of 0 the energy panel is hidden, though the label is still
        /// written.
        /// </summary>
        protected void fillCurrentTask(int energyPrice = 0)
        {
            connector.cornerIcon.gameObject.SetActive(true);
            connector.description.SetActive(true);
            connector.header.SetActive(true);
            connector.card.SetActive(false);
            connector.done.SetActive(false);
            connector.rewardAndButton.SetActive(true);
            connector.chest.SetActive(false);

            connector.energyPanel.SetActive(energyPrice > 0);
            connector.energyPrice.text = energyPrice.ToString();

            fillDescription();
            initButton();
        }

        private void fillCurrentRewardTask(Items.Chest chestReward)
        {
            connector.cornerIcon.gameObject.SetActive(true);
            connector.description.SetActive(false);
            connector.header.SetActive(true);
            connector.card.SetActive(false);
            connector.done.SetActive(false);
            connector.rewardAndButton.SetActive(true);
            connector.chest.SetActive(true);
            connector.chestIcon.path = chestReward.getPathToMainIcon();
            connector.energyPanel.SetActive(false);

            // The chest stands in for the prize slots, so every reward slot is hidden.
            foreach(var reward in connector.rewards)
            {
                reward.gameObject.SetActive(false);
            }

            initButton();
        }

        /// <summary>
        /// Shows only the card back; no text or rewards are filled for upcoming tasks.
        /// </summary>
        protected void fillNextTask()
        {
            connector.cornerIcon.gameObject.SetActive(false);
            connector.card.SetActive(true);
            connector.description.SetActive(false);
            connector.header.SetActive(false);
            connector.done.SetActive(false);
            connector.rewardAndButton.SetActive(false);
            connector.chest.SetActive(false);

            connector.energyPanel.SetActive(false);
        }

        protected void fillPreviousTask()
        {
            connector.cornerIcon.gameObject.SetActive(true);
            connector.description.SetActive(true);
            connector.header.SetActive(true);
            connector.card.SetActive(false);
            connector.done.SetActive(true);
            connector.rewardAndButton.SetActive(false);
            connector.chest.SetActive(false);

            connector.energyPanel.SetActive(false);

            // Disabling NamedUI on the description keeps completed cards from being treated as the
            // named description element.
            connector.description.GetComponent<NamedUI>().enabled = false;
            fillDescription();
        }

        private void fillPreviousRewardTask(Items.Chest chestReward)
        {
            connector.cornerIcon.gameObject.SetActive(true);
            connector.description.SetActive(false);
            connector.header.SetActive(true);
            connector.card.SetActive(false);
            connector.done.SetActive(true);
            connector.rewardAndButton.SetActive(false);

            connector.chestIcon.path = chestReward.getPathToMainIcon();
            connector.chest.SetActive(true);
            connector.description.GetComponent<NamedUI>().enabled = false;
        }

        /// <summary>
        /// Uses the representative animal's portrait from a bundle; otherwise it assigns a
        /// mode-based sprite directly to the Image.
        /// </summary>
        private void fillAnimalIcon(Missions.Task task, SpriteFromBundleLoader icon)
        {
            if (task.getRepresentativeAnimal() != null)
            {
                icon.path = task.getRepresentativeAnimal().getPathToIconPortrait();
            }
            else
            {
                icon.GetComponent<Image>().sprite = getDefaultTaskSprite(task);
            }
        }

        public static void fillCounter(Missions.Task task, Text actionCount, Text actionTotal, ImageProgress progressBar)
        {
            // Licence tasks compare the player's licence level with the required level, e.g. level
            // 2 of 5 shows "2/" "5" and progress 0.4.
            if (task.taskMode == ClientConnection.EnumTypes.ETaskMode.LICENCE)
            {
                int level = Licence.LicenceManager.Get.states[(int)task.requirements.licence.id].level;
                uint required = task.requirements.licence.level;

                actionTotal.text = required.ToString();
                actionCount.text = level.ToString() + "/";
                progressBar.progress = level * 1.0f / required;

            }
            else
            {
                // The count text is clamped to the required number, while the bar uses the raw
                // ratio; 3 of 5 gives "3/", "5" and 0.6.
                uint actions = System.Math.Min(task.ActionsAccomplished, task.ActionsRequired);
                actionCount.text = actions.ToString() + "/";
                actionTotal.text = task.ActionsRequired.ToString();
                progressBar.progress = task.ActionsAccomplished * 1.0f / task.ActionsRequired;
            }
        }

        public static void fillStars(Missions.Task task, GameObject starsPanel, GameObject[] stars)
        {
            // Hidden stars are the ones not earned; 1 summary star gives hitStars 2, so stars 0
            // and 1 are hidden and star 2 is shown. 0 stars hides the whole panel.
            uint hitStars = STARS - task.getHuntSummaryStars();
            if (hitStars == STARS)
            {
                starsPanel.gameObject.SetActive(false);
            }
            else
            { 
                starsPanel.gameObject.SetActive(true);
                for (uint i = 0; i < hitStars; i++)
                {
                    stars[i].SetActive(false);
                }

                for (uint i = hitStars; i < STARS; i++)
                {
                    stars[i].SetActive(true);
                }
            }
        }

        private void fillDescription()
        {
            // The title key uses the lower-cased mode name, e.g. BOSS becomes
            // "adventure.card.title.boss".
            connector.taskName.text = Model.Common.GetText("adventure.card.title." + task.taskMode.ToString().ToLower());
            connector.taskDescription.text = task.ColoredName;
            
			connector.xmlid = task.Xmlid;

            fillAnimalIcon(task, connector.animalIcon);
            fillCounter(task, connector.actionCount, connector.actionTotal, connector.progressBar);
            fillStars(task, connector.starsPanel, connector.stars);

            // Random rewards fill slots first, then fixed rewards, stopping at the slot count;
            // with 1 random, 2 fixed and 4 slots, slot 0 is random, slots 1–2 are fixed and slot 3
            // is hidden.
            int prizeIndex = 0;
            for (int i = 0; i < task.randomRewards.Count && prizeIndex < prizeSlots.Length; ++i, ++prizeIndex)
            {
                prizeSlots[prizeIndex].setRandomizedPrize(task.randomRewards[i]);
                connector.rewards[prizeIndex].gameObject.SetActive(true);
            }
            for (int i = 0; i < task.rewards.Count && prizeIndex < prizeSlots.Length; ++i, ++prizeIndex)
            {
                prizeSlots[prizeIndex].itemRef = task.rewards[i];
                connector.rewards[prizeIndex].gameObject.SetActive(true);
            }
            for (int i = prizeIndex; i < prizeSlots.Length; ++i)
            {
                connector.rewards[i].gameObject.SetActive(false);
            }
        }

        private void initButton()
        {
            // Collect takes priority over upgrade (shop and licence modes), which takes priority
            // over the default active label.
            string textKey = "adventure.button.active";
            if (hasPrizesToCollect())
            {
                textKey = "adventure.button.collect";
            }
            else if(task.taskMode == ClientConnection.EnumTypes.ETaskMode.SHOP || task.taskMode == ClientConnection.EnumTypes.ETaskMode.LICENCE)
            {
                textKey = "adventure.button.upgrade";
            }
            connector.buttonText.text = Model.Common.GetText(textKey);
        }

        private void skipTask(Locations.Location location, Missions.Task nextTask)
        {
            // Marked accomplished locally before the server request, and redrawn only when the
            // response arrives.
            m_task.state = ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED;
            
            Network.AskQuery(new MessageMoveToQuest(location, nextTask, new MessageMoveToQuest.OnResponse((ClientConnection.MissionsStateMessage response) =>
            {
                show();
            })));
        }

        /// <summary>
        /// Write-only: turning it on sets every grayscale script to 1, shows the grey bar and tints
        /// texts grey; turning it off sets the scripts to 0 and leaves text colours as they are.
        /// </summary>
        protected bool grayscale
        {
            set
            {
                connector.grayProgressBar.gameObject.SetActive(value);

                foreach(var imgageScript in connector.imageGrayscales)
                {
                    imgageScript.grayscale = value ? 1.0f : 0.0f;
                }

                foreach(var textScript in connector.textGrayscales)
                {
                    textScript.grayscale = value ? 1.0f : 0.0f;
                    if(value)
                    {
                        textScript.GetComponent<Text>().color = gray;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the mode icon from Resources; an unlisted mode yields a null sprite.
        /// </summary>
        protected Sprite getSprite()
        {
            switch (task.taskMode)
            {
                case ClientConnection.EnumTypes.ETaskMode.BOSS:        return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_crown");
                case ClientConnection.EnumTypes.ETaskMode.ENCOUNTER:   return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_paw");
                case ClientConnection.EnumTypes.ETaskMode.SHOP:        return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_bullets");
                case ClientConnection.EnumTypes.ETaskMode.REWARD:      return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_chest");
                case ClientConnection.EnumTypes.ETaskMode.FREEHUNT:    return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_fh");
                case ClientConnection.EnumTypes.ETaskMode.RUNHUNT:     return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_rh");
                case ClientConnection.EnumTypes.ETaskMode.DUEL:        return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_duel");
                case ClientConnection.EnumTypes.ETaskMode.LICENCE:     return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_licence");
                default:                                               return null;
            }
        }

        /// <summary>
        /// Fallback icons come from the connector and are used when no representative animal
        /// exists.
        /// </summary>
        private Sprite getDefaultTaskSprite(Missions.Task task)
        {
            switch (task.taskMode)
            {
                case ClientConnection.EnumTypes.ETaskMode.DUEL:    return connector.spriteTaskIconDuel;
                case ClientConnection.EnumTypes.ETaskMode.SHOP:    return connector.spriteTaskIconEquipment;
                case ClientConnection.EnumTypes.ETaskMode.LICENCE: return connector.spriteTaskIconLicence;
                default:                                           return connector.spriteTaskIconDefault;
            }
        }

        /// <summary>
        /// A card flip happens only when the previous draw was non-main and this one is main.
        /// </summary>
        private bool animateCardFlip
        {
            get
            {
                return (previousState != null) ? (
                    previousState.main == false &&
                    main == true
                ) : false;
            }
        }

        /// <summary>
        /// A stamp happens only when a main card becomes non-main.
        /// </summary>
        private bool animateStamp
        {
            get
            {
                return (previousState != null) ? (
                    previousState.main == true &&
                    main == false
                ) : false;
            }
        }
    }
}
