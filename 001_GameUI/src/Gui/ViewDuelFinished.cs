/*
 * Fills the post-duel results screen through write-only setters for each player's name, Elo, Elo
 * change, score and avatar, and for the location icon. It also switches the win, lose and draw
 * overlays. Every blend method takes the result from the left player's side: 1 is a left win, 0 a
 * left loss and 0.5 a draw, and the right side shows the mirror image. Prize and perk slots can be
 * hidden per side. Each info button's grayscale controller is looked up on first use and cached.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewDuelFinished : ViewBase<ConnectorDuelFinished>
	{
        public ViewDuelFinished() : base("GUI/Duels/DuelFinished", GuiUtils.SortLayer.MAIN) {}

        public void setLeftPlayerBlends(float leftResult)
        {
            // These are exact float comparisons, so any value other than 0, 0.5 or 1 hides all
            // three blends.
            this.connector.iconLeftLoseBlend.gameObject.SetActive(leftResult == 0.0f);
            this.connector.iconLeftWinBlend.gameObject.SetActive(leftResult == 1.0f);
            this.connector.iconLeftDrawBlend.gameObject.SetActive(leftResult == 0.5f);
        }

        public void setRightPlayerBlends(float leftResult)
        {
            // Mirrors the left side: a left result of 1 shows the right lose blend, and 0 shows
            // the right win blend.
            this.connector.iconRightLoseBlend.gameObject.SetActive(leftResult == 1.0f);
            this.connector.iconRightWinBlend.gameObject.SetActive(leftResult == 0.0f);
            this.connector.iconRightDrawBlend.gameObject.SetActive(leftResult == 0.5f);
        }

        public void setTitleBlends(float leftResult)
        {
            // The title follows the left player's result.
            this.connector.iconLoseTitleBlend.gameObject.SetActive(leftResult == 0.0f);
            this.connector.iconWinTitleBlend.gameObject.SetActive(leftResult == 1.0f);
            this.connector.iconDrawTitleBlend.gameObject.SetActive(leftResult == 0.5f);
        }

        public string nameLeftPlayer
        {
            set { this.connector.textLeftName.text = value; }
        }

        public string eloLeftPlayer
        {
            set { this.connector.textLeftElo.text = value; }
        }

        public string leftDeltaElo
        {
            set { this.connector.textLeftDeltaElo.text = value; }
        }

        public string leftScore
        {
            set { this.connector.textLeftScore.text = value; }
        }

        public string nameRightPlayer
        {
            set { this.connector.textRightName.text = value; }
        }

        public string eloRightPlayer
        {
            set { this.connector.textRightElo.text = value; }
        }

        public string rightDeltaElo
        {
            set { this.connector.textRightDeltaElo.text = value; }
        }

        public string rightScore
        {
            set { this.connector.textRightScore.text = value; }
        }

        public Locations.Location location
        {
            set
            {
                // Nothing is set when the connector has no icon loader.
                if (this.connector.iconLocation != null)
                    this.connector.iconLocation.path = value.getPathToMainIcon();
            }
        }

        public Sprite iconLeftAvatar
        {
            set { this.connector.iconLeftAvatar.sprite = value; }
        }

        public Sprite iconRightAvatar
        {
            set { this.connector.iconRightAvatar.sprite = value; }
        }

        public void hideLeftPrizes()
        {
            for (int i = 0; i < this.connector.totalLeftPrizes.Length; i++)
            {
                // Null prize slots are skipped.
                if(this.connector.totalLeftPrizes[i] != null)
                this.connector.totalLeftPrizes[i].gameObject.SetActive(false);
            }
        }

        public void hideRightPrizes()
        {
            for (int i = 0; i < this.connector.totalRightPrizes.Length; i++)
            {
                if (this.connector.totalRightPrizes[i] != null)
                    this.connector.totalRightPrizes[i].gameObject.SetActive(false);
            }
        }

        public void hideLeftPerks()
        {
            // Unlike the prize loops, this loop has no null check, so every perk slot must be
            // assigned.
            for (int i = 0; i < this.connector.leftPerks.Length; i++)
            {
                    this.connector.leftPerks[i].gameObject.SetActive(false);
            }
        }

        public void hideRightPerks()
        {
            for (int i = 0; i < this.connector.rightPerks.Length; i++)
            {
                    this.connector.rightPerks[i].gameObject.SetActive(false);
            }
        }

        private ImageGrayscaleControler m_leftButtonGrayscale = null;
        /// <summary>
        /// Unity's GetComponent returns null when the info button lacks the component. In that case
        /// nothing is cached, and the lookup repeats on each read.
        /// </summary>
        public ImageGrayscaleControler leftButtonGrayscale
        {
            get
            {
                if (null == m_leftButtonGrayscale)
                {
                    m_leftButtonGrayscale = this.connector.buttonLeftInfo.GetComponent<ImageGrayscaleControler>();
                }
                return m_leftButtonGrayscale;
            }
        }

        private ImageGrayscaleControler m_rightButtonGrayscale = null;
        /// <summary>
        /// Uses the same lazy lookup and caching for the right info button.
        /// </summary>
        public ImageGrayscaleControler rightButtonGrayscale
        {
            get
            {
                if (null == m_rightButtonGrayscale)
                {
                    m_rightButtonGrayscale = this.connector.buttonRightInfo.GetComponent<ImageGrayscaleControler>();
                }
                return m_rightButtonGrayscale;
            }
        }
    }
}
