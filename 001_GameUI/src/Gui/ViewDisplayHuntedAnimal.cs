/*
 * Shows the result of a hunted animal: species, gender, stars, points, record badge, shot
 * parameters and the hit area on the animal's icon. Callers set the info, badge, share text and
 * share flag, and each setter only marks the view dirty. The next update call then rewrites every
 * widget in one pass. The share button raises a SHOW_RANKING action to listeners added through
 * addActionListener, and the points label builds its tooltip on demand from the current info.
 */
using static GuiUtils;
using UnityEngine;
using UnityEngine.UI;
using Animals;
using ClientConnection;

namespace Gui
{
    public class ViewDisplayHuntedAnimal : ViewBase<ViewConnectorDisplayHuntedAnimal>
    {
        /// <summary>
        /// Payload handed to listeners; SHOW_RANKING is its only action, raised by the share
        /// button.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                SHOW_RANKING
            }
            public EAction action;

            public UserAction(EAction action)
            {
                this.action = action;
            }
        }
        public delegate void OnUserAction(UserAction action);

        private HuntingInfo.HuntedAnimalInfo m_huntedAnimalInfo = null;
        private string m_shareText = string.Empty;
        /// <summary>
        /// Set by every setter and cleared by update after a redraw, so several property changes
        /// cost a single refresh.
        /// </summary>
        private bool m_dirty = false;
        public EBadge? m_recordBadge = null;
        private bool m_showShare = false;
        private OnUserAction m_onUserAction;

        public ViewDisplayHuntedAnimal() : base("GUI/DisplayHuntedAnimal/DisplayHuntedAnimal")
        {
            // The row connectors must be resolved before update writes into them. The share
            // listener is added once here, so repeated redraws never stack handlers.
            connector.setupInjectedConnectors();
            connector.buttonShare.onClick.AddListener(onClickShare);
        }

        /// <summary>
        /// Write-only input: storing a value only marks the view dirty, and nothing is drawn until
        /// update runs.
        /// </summary>
        public HuntingInfo.HuntedAnimalInfo huntedAnimalInfo
        {
            set
            {
                m_huntedAnimalInfo = value;
                m_dirty = true;
            }
        }

        public EBadge? recordBadge
        {
            set
            {
                m_recordBadge = value;
                m_dirty = true;
            }
        }

        public bool showShare
        {
            get
            {
                return m_showShare;
            }
            set
            {
                m_showShare = value;
                m_dirty = true;
            }
        }

        public string shareText
        {
            get
            {
                return m_shareText;
            }
            set
            {
                m_shareText = value;
                m_dirty = true;
            }
        }

        /// <summary>
        /// Redraws only when the view is dirty and info is present. If info is still null, the
        /// dirty flag stays set, so earlier changes appear on the first update after info arrives.
        /// For example, setting shareText and then huntedAnimalInfo before one update gives a
        /// single full redraw.
        /// </summary>
        public void update()
        {
            if (m_dirty && m_huntedAnimalInfo != null)
            {
                m_dirty = false;
                setupHuntParameters();
                setupAnimalInfo();
                setupRecordBadge();
                setupHitDisplay();

                connector.textShare.text = shareText;
                // buttonShare.enabled only switches the Button component, while
                // connector.showShare shows or hides the whole share panel.
                connector.buttonShare.enabled = showShare;
                connector.showShare = showShare;
            }
        }

		/// <summary>
		/// Fills the four label/value rows from localized keys, and each value template has its
		/// placeholder replaced. For example, a damage of 1.5 is formatted as 1.50 and substituted
		/// for {damage}. A template without the placeholder is shown unchanged.
		/// </summary>
		private void setupHuntParameters()
		{
            connector.connectorUsedWeapon.leftText.text = Model.Common.GetText("window.hunted.animal.details.weapon");
            connector.connectorUsedWeapon.rightText.text = m_huntedAnimalInfo.weapon.Name;

            connector.connectorAnimalWeight.leftText.text = Model.Common.GetText("window.hunted.animal.details.weight");
            connector.connectorAnimalWeight.rightText.text = Model.Common.GetText("score.weight").Replace("{weight}", m_huntedAnimalInfo.weight.formatWeight());
            
            connector.connectorShotDistance.leftText.text = Model.Common.GetText("window.hunted.animal.details.distance");
            connector.connectorShotDistance.rightText.text = Model.Common.GetText("score.distance").Replace("{distance}", m_huntedAnimalInfo.distance.formatDistance());

            connector.connectorDamage.leftText.text = Model.Common.GetText("window.hunted.animal.details.damage");
            connector.connectorDamage.rightText.text = Model.Common.GetText("score.damage").Replace("{damage}", m_huntedAnimalInfo.damage.ToString("0.00"));

            connector.basePoints.text = m_huntedAnimalInfo.basePoints.formatPts();
            connector.damageFactor.text = m_huntedAnimalInfo.damageFactor.formatPts();
            connector.distanceFactor.text = m_huntedAnimalInfo.distanceFactor.formatPts();
		}

        private string getRichTextColored(Color32 c, string t)
        {
            return "<color=#" + c.ToHex() + ">" + t + "</color>";
        }

        private void setupAnimalInfo()
        {
            connector.textAnimal.text = m_huntedAnimalInfo.animal.Species.Name;

            // Any gender other than MALE takes the female branch, and the two symbol images are
            // toggled so that exactly one is active.
            if (m_huntedAnimalInfo.animal.Gender == ClientConnection.EnumTypes.Gender.MALE)
            {
                connector.textGender.text = Model.Common.GetText("male");
                connector.imageMars.gameObject.SetActive(true);
                connector.imageVenus.gameObject.SetActive(false);
            }
            else
            {
                connector.textGender.text = Model.Common.GetText("female");
                connector.imageMars.gameObject.SetActive(false);
                connector.imageVenus.gameObject.SetActive(true);
            }
			
			// Lights the first Stars images out of three. Stars = 2 enables slots 0 and 1 and
			// disables slot 2, and values above 3 light all three. imageStars needs at least three
			// entries, and the background is hidden only at zero stars.
			for (int i = 0; i < 3; i++)
            {
				if (m_huntedAnimalInfo.animal.Stars > i)
					connector.imageStars[i].enabled = true;
				else
					connector.imageStars[i].enabled = false;
			}
			connector.starsBG.gameObject.SetActive(m_huntedAnimalInfo.animal.Stars != 0);

            connector.spriteAnimal.path = m_huntedAnimalInfo.animal.getPathToIcon();
        }

        private void setupRecordBadge()
        {
            connector.textPoints.text = m_huntedAnimalInfo.points.ToString("0.00");
            // The tooltip comes from a delegate, so it reads m_huntedAnimalInfo when it is built,
            // not when it is assigned here.
            connector.pointsTooltip.createTooltip = createAnimalPointsTooltip;

            // The badge color and the label key both come from the same badge value; a null badge
            // only hides the record image.
            if (m_recordBadge != null)
            {
                connector.imageRecord.gameObject.SetActive(true);
                connector.imageRecord.color = getBadgeColor((EBadge)m_recordBadge);
                connector.textRecord.text = Model.Common.GetText(getBadgeText((EBadge)m_recordBadge));
            }
            else
            {
                connector.imageRecord.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Returns null while no info has been set, so no tooltip is built without data.
        /// </summary>
        private ITooltip createAnimalPointsTooltip()
        {
            if( m_huntedAnimalInfo != null )
            {
                return new ViewTooltipHuntedPoints(m_huntedAnimalInfo, SortLayer.TOOLTIP, true);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Maps each badge to a localization key; any unlisted value falls back to the all-time
        /// record key.
        /// </summary>
        private string getBadgeText(EBadge badge)
        {
            switch (badge)
            {
                case EBadge.BEST_EVER:
                    return "window.unified.fh.summary.record.alltime";
                case EBadge.BEST_PERSONAL_EVER:
                    return "window.unified.fh.summary.personal.alltime";
                case EBadge.BEST_MONTHLY:
                    return "window.unified.fh.summary.record.monthly";
                case EBadge.BEST_PERSONAL_MONTHLY:
                    return "window.unified.fh.summary.personal.monthly";
            }
            return "window.unified.fh.summary.record.alltime";
        }

        /// <summary>
        /// Each listed badge gets its own fixed opaque color; any other value yields opaque white.
        /// </summary>
        private Color getBadgeColor(EBadge badge)
        {
            switch (badge)
            {
                case EBadge.BEST_EVER:
                    return new Color32(255, 170, 0, 255);
                case EBadge.BEST_PERSONAL_EVER:
                    return new Color32(68, 136, 170, 255);
                case EBadge.BEST_MONTHLY:
                    return new Color32(119, 85, 170, 255);
                case EBadge.BEST_PERSONAL_MONTHLY:
                    return new Color32(102, 170, 68, 255);
            }
            return new Color(1, 1, 1, 1);
        }

		/// <summary>
		/// The background icon is always loaded. The foreground overlay is shown only for targets
		/// other than BODY, using the icon for that target, so a body hit shows just the plain
		/// background.
		/// </summary>
		private void setupHitDisplay()
		{
			connector.textHitTarget.text = AnimalsUtils.getHitOrganString(m_huntedAnimalInfo.target);
            connector.spriteAnimalBG.path = m_huntedAnimalInfo.animal.getPathToBigInternalIconBackground();
            connector.spriteAnimalBG.enabled = true;

			if (m_huntedAnimalInfo.target != ClientConnection.EnumTypes.ShootingTarget.BODY)
			{
                connector.spriteAnimalFG.path = m_huntedAnimalInfo.animal.getPathToBigInternalIconForeground(m_huntedAnimalInfo.target);                
				connector.spriteAnimalFG.gameObject.SetActive(true);
			}
			else 
			{
				connector.spriteAnimalFG.gameObject.SetActive(false);
			}			
		}

        /// <summary>
        /// Listeners are combined into one multicast delegate; removing a listener that was never
        /// added changes nothing.
        /// </summary>
        public void addActionListener(OnUserAction listener)
        {
            m_onUserAction += listener;
        }

        public void removeActionListener(OnUserAction listener)
        {
            m_onUserAction -= listener;
        }

        /// <summary>
        /// The null check covers the case of no registered listeners, since an empty multicast
        /// delegate is null.
        /// </summary>
        private void onClickShare()
        {
            if (m_onUserAction != null)
            {
                m_onUserAction(new UserAction(UserAction.EAction.SHOW_RANKING));
            }
        }

        /// <summary>
        /// Exposes the info button itself so callers can attach their own handlers; this view adds
        /// none.
        /// </summary>
        public Button infoButton
        {
            get
            {
                return connector.buttonInfo;
            }
        }

        public override bool visible
        {
            get
            {
                return base.visible;
            }
            set
            {
                base.visible = value;
            }
        }

        public override void dispose()
        {
            base.dispose();
        }
    }
}
