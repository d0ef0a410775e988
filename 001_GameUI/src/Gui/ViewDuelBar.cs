/*
 * Drives the in-duel score bar. start fills in both players' avatars, flags and names and resets
 * the display to zero. After that, hunt events add the local player's points and opponent history
 * events add the opponent's. Every score change goes through setPoints. It turns the two totals
 * into the local player's share, fires the gain or loss and winning or losing animations, and
 * hands the share to the connector, whose Update slides the bars there. Heart, brain and lung hit
 * counters for each side appear on injected panels. Opponent events can also announce a new task
 * with its title and icon.
 */
using Model;
using Locations;
using Items;
using UnityEngine;
using UnityEngine.UI;
using System;
using GameStates;

namespace Gui
{
	public class ViewDuelBar : ViewBase<ConnectorDuelBar>
	{
        /// <summary>
        /// These are running totals. start shows 0 to 0 but does not clear them.
        /// </summary>
        private float m_opponentScore = 0;
        private float m_myScore = 0;

        /// <summary>
        /// Left counters belong to the local player and right counters to the opponent.
        /// </summary>
        private int m_leftHearts = 0;
        private int m_leftLungs = 0;
        private int m_leftBrains = 0;

        private int m_rightHearts = 0;
        private int m_rightLungs = 0;
        private int m_rightBrains = 0;

        public ViewDuelBar():
            base ("GUI/GameHud/DuelBar", GuiUtils.SortLayer.MAIN)
        {}

        private void resetHBLCounters()
        {
            m_leftHearts = 0;
            m_leftLungs = 0;
            m_leftBrains = 0;
            m_rightHearts = 0;
            m_rightLungs = 0;
            m_rightBrains = 0;
        }
        private void refreshHBLDisplay()
        {
            // Writes the counts into the panels the injectors created, so each injected prefab
            // must carry ConnectorPanelHeartBrainLungs.
            var connectorLeftHBL = connector.injectorLeftHBL.injectedInstance.GetComponent<ConnectorPanelHeartBrainLungs>();
            connectorLeftHBL.textBrains.text = m_leftBrains.ToString();
            connectorLeftHBL.textHearts.text = m_leftHearts.ToString();
            connectorLeftHBL.textLungss.text = m_leftLungs.ToString();

            var connectorRightHBL = connector.injectorRightHBL.injectedInstance.GetComponent<ConnectorPanelHeartBrainLungs>();
            connectorRightHBL.textBrains.text = m_rightBrains.ToString();
            connectorRightHBL.textHearts.text = m_rightHearts.ToString();
            connectorRightHBL.textLungss.text = m_rightLungs.ToString();
        }

        public void start(Duels.ModelDuelInfo duelInfo)
        {
            Profile opponent = duelInfo.getOpponentProfile();
            Profile player = PlayerInfo.Get.profile;
            this.connector.leftAvatar.sprite = player.IconSprite;
            this.connector.rightAvatar.sprite = opponent.IconSprite;
            GuiUtils.setFlag(this.connector.leftFlag, player.country);
            GuiUtils.setFlag(this.connector.rightFlag, opponent.country);
            this.connector.leftName.text = player.Username;
            this.connector.rightName.text = opponent.Username;

            // Shows 0.00 on both sides and sets the bar target back to the middle.
            this.setPoints(0, 0);

            resetHBLCounters();
            refreshHBLDisplay();
        }
        
        private void setTextPoints(Text left, Text right, float pts)
        {
            // Example: 12.345 gives "12." and "34"; the fraction is truncated to two digits, not
            // rounded.
            int intpart = (int)pts;
            left.text = intpart.ToString() + '.';
            int floatpart = (int)((pts - intpart) * 100.0f);
            right.text = floatpart.ToString("00");
        }

        private void setPoints(float my, float opponent)
        {
            // The split stays even while nobody has scored, so 0 to 0 keeps the bars in the
            // middle.
            float percentage = 0.5f;

            if (my + opponent > 0)
            {
                // Example: 30 points against 10 gives 0.75.
                percentage = my / (my + opponent);
                // The new share is compared with the previous target before that target is
                // overwritten below. A rising share plays Progress and shows the flames only above
                // one half. A falling or unchanged share plays Loss and leaves the flames as they
                // were.
                if (percentage > this.connector.targetScore)
                {
                    this.connector.flame1.SetActive(percentage > 0.5f);
                    this.connector.flame2.SetActive(percentage > 0.5f);

                    this.connector.animator.SetTrigger("Progress");
                }
                else
                {
                    this.connector.animator.SetTrigger("Loss");
                }

                // Exactly one half counts as losing for the name animation.
                if (percentage > 0.5) {
                    this.connector.nameAnimator.SetTrigger("winning");
                    this.connector.nameAnimator.ResetTrigger("losing");
                }
                else {
                    this.connector.nameAnimator.ResetTrigger("winning");
                    this.connector.nameAnimator.SetTrigger("losing");
                }
            }
            
            // Written after the comparison above, and set to 0.5 when both totals are zero.
            this.connector.targetScore = percentage;

            setTextPoints(this.connector.leftPoints, this.connector.leftRemainder, my);
            setTextPoints(this.connector.rightPoints, this.connector.rightRemainder, opponent);
        }

        public void onHuntEvent(Model.GameEvent_NotInvasiveNotification.Hunt ev)
        {
            // The local player's hits arrive as hunt notifications and count on the left side.
            m_myScore += ev.points;
            this.setPoints(m_myScore, m_opponentScore);

            // The target is cast to ShootingTarget; targets other than brain, heart and lung
            // change no counter.
            if ((ClientConnection.EnumTypes.ShootingTarget)ev.huntedAnimal.description.target == ClientConnection.EnumTypes.ShootingTarget.BRAIN)
                ++m_leftBrains;
            else if ((ClientConnection.EnumTypes.ShootingTarget)ev.huntedAnimal.description.target == ClientConnection.EnumTypes.ShootingTarget.HEART)
                ++m_leftHearts;
            else if ((ClientConnection.EnumTypes.ShootingTarget)ev.huntedAnimal.description.target == ClientConnection.EnumTypes.ShootingTarget.LUNG)
                ++m_leftLungs;

            refreshHBLDisplay();
        }

        public void onDuelEvent(Duels.ModelDuelHistoryEvent ev)
        {
            // An opponent history event may carry a hunt, a task, both or neither, and each part
            // is handled on its own.
            if (ev.hunted != null)
            {
                m_opponentScore += ev.hunted.description.points;
                this.setPoints(m_myScore, m_opponentScore);

                if (ev.hunted.description.target == ClientConnection.EnumTypes.ShootingTarget.BRAIN)
                    ++m_rightBrains;
                else if (ev.hunted.description.target == ClientConnection.EnumTypes.ShootingTarget.HEART)
                    ++m_rightHearts;
                else if (ev.hunted.description.target == ClientConnection.EnumTypes.ShootingTarget.LUNG)
                    ++m_rightLungs;

                refreshHBLDisplay();
            }
            if (ev.task != null)
            {
                // The title comes from FreehuntPlayLocationState, and the sprite from
                // "guiImages/GameHud/icons/icon_" followed by the same task icon name.
                this.connector.taskName.text = FreehuntPlayLocationState.getNewTaskTitle(ev.task.m_icon);
                Sprite newIcon = Utils.ResourcesLoad<Sprite>("guiImages/GameHud/icons/icon_" + ev.task.m_icon, false);
                this.connector.taskIcon.sprite = newIcon;

                // Plays the new-task animation after the title and icon are updated.
                this.connector.taskAnimator.SetTrigger("NewTask");
            }
        }
        public override void dispose()
        {
            base.dispose();
        }
	}
}
