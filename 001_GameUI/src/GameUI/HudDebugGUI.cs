/*
 * Shows a yellow, shadowed debug label near the top of the desktop, and a result view for a hunted
 * animal. Callers write per-category messages through the HudDebugGUI indexer, and each Update
 * joins the non-empty ones and hides the label when none remain. The result view keeps three
 * groups of data: the animal, the shot details and the score record. Each group's setter stores
 * its values, marks the group dirty and calls invalidateProperties. commitProperties then redraws
 * only the dirty groups, and a click on the share button reaches all registered listeners as a
 * SHARE action.
 */
using System;
using System.Collections.Generic;
using UGUI;
using UnityEngine;


public class HudDebugGUI : UGUI_Label, ITopUI
{
    /// <summary>
    /// Set by the constructor, so Get returns the most recently constructed instance, or null
    /// before any is built.
    /// </summary>
    private static HudDebugGUI m_singleton;

    public static HudDebugGUI Get { get { return m_singleton; } } 

    /// <summary>
    /// One message slot per category; a category is absent until the indexer first writes it.
    /// </summary>
    private Dictionary<HudDebugType, string> m_messages = new Dictionary<HudDebugType, string>();

    /// <summary>
    /// Sizes the label to its text and attaches it to the desktop, centered horizontally and 50
    /// units from the top. It stays hidden until Update finds a message.
    /// </summary>
    public HudDebugGUI()
    {
        width_mode = UGUI_Component.ESizeMode.eWrap;
        height_mode = UGUI_Component.ESizeMode.eWrap;
        text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
        color = new Color(1.00f, 1.00f, 0.20f, 1.0f);

        visible = false;
        UGUI_Manager.layout_manager.getDesktop().addChild(this);
        UGUI_Manager.layout_manager.getDesktop().addRule(this, new UGUI_RelativeLayout.RuleDescription
        {
            h_rule = UGUI_Component.EPositioning.eCenter,
            h_param = 0f,
            v_rule = UGUI_Component.EPositioning.eTop,
            v_param = 50,
        });

        shadow_color = Color.black;
        shadow_offset = new Vector2(1, 1);
        show_text_shadow = true;
        
        // Assigned last, so Get exposes the instance only after it is placed on the desktop.
        m_singleton = this;
    }

    /// <summary>
    /// Rebuilds the text from scratch each call, so a cleared or emptied message disappears on the
    /// next Update.
    /// </summary>
    public void Update()
    {
        text = string.Empty;
                    
        // Enum.GetValues returns the values sorted by their numeric value, which fixes the line
        // order whatever order the messages were written in.
        foreach (HudDebugType _enum in Enum.GetValues(typeof(HudDebugType)))
        {
            string messagge;
            if (m_messages.TryGetValue(_enum, out messagge) && !string.IsNullOrEmpty(messagge))
            {
                // Each message is prefixed with a newline, so the text starts with an empty line:
                // messages "A" and "B" produce "\nA\nB".
                text = text + "\n" + messagge;
            }
        }

        // Visible only when at least one category holds a non-null, non-empty message.
        visible = text != string.Empty;
    }

    public string this[HudDebugType index]
    {
        get
        {
            // Throws KeyNotFoundException for a category that has never been written. The setter
            // has no such limit.
            return m_messages[index];
        }
        set
        {
            m_messages[index] = value;
        }
    }
}

namespace GameUI
{
    /// <summary>
    /// Result screen for one hunted animal, filled through setAnimal, setDetails and setResult in
    /// any order.
    /// </summary>
    public class UGUI_ViewHuntedAnimal : UGUI_WindowShowHuntedAnimal
    {
        public class UserAction
        {
            public enum EAction
            {
                SHARE
            }
            public UGUI_ViewHuntedAnimal.UserAction.EAction action;

            public UserAction(UGUI_ViewHuntedAnimal.UserAction.EAction action)
            {
                this.action = action;
            }
        }

        public delegate void OnUserAction(UGUI_ViewHuntedAnimal.UserAction action);

        private string m_animalName = string.Empty;
        private PathInAssetBundle m_pathToAnimalIcon = new PathInAssetBundle();
        /// <summary>
        /// Multicast delegate: adding the same listener twice makes it run twice per click, and
        /// removing it drops one occurrence.
        /// </summary>
        private UGUI_ViewHuntedAnimal.OnUserAction m_actionListener;
        private bool m_dirtyAnimal;
        private uint m_numStars;
        private ClientConnection.EnumTypes.Gender m_animalGender;
        private bool m_hasCrown;
        private bool m_dirtyDetails;
        private string m_weaponName;
        private string m_animalWeight;
        private string m_shotDistance;
        private string m_damage;
        private ClientConnection.EnumTypes.ShootingTarget m_target;
        private PathInAssetBundle m_pathToOrgansIconBG;
        private PathInAssetBundle m_pathToOrgansIconFG;
        private bool m_dirtyRecord;
        private float m_points;
        private Animals.EBadge? m_badge;
        private uint m_recordMonth;
        private string m_templateBestPersonalMonthly;
        private string m_templateBestMonthly;
        private bool m_showShare;
        /// <summary>
        /// Read only by the points tooltip, which shows its base points, damage factor, distance
        /// factor and total.
        /// </summary>
        private HuntingInfo.HuntedAnimalInfo m_hunted;

        public UGUI_ViewHuntedAnimal()
        {
        }

        public void addActionListener(UGUI_ViewHuntedAnimal.OnUserAction listener)
        {
            this.m_actionListener = (UGUI_ViewHuntedAnimal.OnUserAction)Delegate.Combine(this.m_actionListener, listener);
        }

        public void removeActionListener(UGUI_ViewHuntedAnimal.OnUserAction listener)
        {
            this.m_actionListener = (UGUI_ViewHuntedAnimal.OnUserAction)Delegate.Remove(this.m_actionListener, listener);
        }

        /// <summary>
        /// Stores the animal data and defers drawing to commitProperties. The dirty flag makes sure
        /// only this group is redrawn.
        /// </summary>
        public void setAnimal(string name, PathInAssetBundle iconPath, bool hasCrown, ClientConnection.EnumTypes.Gender gender, uint numStars)
        {
            this.m_animalName = name;
            this.m_pathToAnimalIcon = iconPath;
            this.m_hasCrown = hasCrown;
            this.m_numStars = numStars;
            this.m_animalGender = gender;
            this.m_dirtyAnimal = true;
            this.invalidateProperties();
        }

        /// <summary>
        /// shotDistance, animalWeight and damage must not be null, because refreshDetails calls
        /// ToString on them.
        /// </summary>
        public void setDetails(string weaponName, string animalWeight, string shotDistance, string damage, ClientConnection.EnumTypes.ShootingTarget target, PathInAssetBundle pathToOrgansIconBG, PathInAssetBundle pathToOrgansIconFG)
        {
            this.m_weaponName = weaponName;
            this.m_animalWeight = animalWeight;
            this.m_shotDistance = shotDistance;
            this.m_damage = damage;
            this.m_target = target;
            this.m_pathToOrgansIconBG = pathToOrgansIconBG;
            this.m_pathToOrgansIconFG = pathToOrgansIconFG;
            this.m_dirtyDetails = true;
            this.invalidateProperties();
        }

        public void setResult(float points, bool showShare, Animals.EBadge? badge, HuntingInfo.HuntedAnimalInfo hunted, uint recordMonth)
        {
            this.m_showShare = showShare;
            this.m_points = points;
            this.m_badge = badge;
            this.m_recordMonth = recordMonth;
            this.m_hunted = hunted;
            this.m_dirtyRecord = true;
            this.invalidateProperties();
        }

        /// <summary>
        /// Sets placeholder texts ("--" for points, "-" for the details) that stay until the
        /// matching setter's data is committed. The name and crown use whatever setAnimal stored
        /// before the children were created.
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();
            this.m_button_share.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(this.onClickShare));

            this.m_icon_animal.mode = UGUI_Icon.EMode.eExpand;
            this.m_icon_organs.mode = UGUI_Icon.EMode.eOriginal;
            this.m_icon_organs_fg.mode = UGUI_Icon.EMode.eOriginal;

            this.m_label_animal_name.text = this.m_animalName;
            this.m_icon_animal_crown.visible = this.m_hasCrown;
            this.m_label_points.text = "--";
            this.m_label_organs.text = string.Empty;
            this.m_label_detail_weight.text = "-";
            this.m_label_detail_distance.text = "-";
            this.m_label_detail_damage.text = "-";
            this.m_label_detail_weapon_name.text = "-";

            this.m_layout_record.mouse_opaque = true;
            this.m_layout_record.show_tooltip = true;
            // The points tooltip is built each time it opens, from the current m_hunted.
            this.m_layout_record.callback_on_create_tooltip = new UGUI_Component.CreateTooltip(this.onCreatePtsTooltip);
        }

        /// <summary>
        /// Each flag is cleared before its refresh runs, so a setter called during a refresh marks
        /// the group dirty again instead of being lost.
        /// </summary>
        public override void commitProperties()
        {
            base.commitProperties();
            if (this.m_dirtyAnimal)
            {
                this.m_dirtyAnimal = false;
                this.refreshAnimal();
            }
            if (this.m_dirtyDetails)
            {
                this.m_dirtyDetails = false;
                this.refreshDetails();
            }
            if (this.m_dirtyRecord)
            {
                this.m_dirtyRecord = false;
                this.refreshRecords();
            }
        }

        /// <summary>
        /// Any gender other than MALE shows the female text and icon.
        /// </summary>
        private void refreshAnimal()
        {
            this.m_label_animal_name.text = this.m_animalName;
            if (this.m_animalGender == ClientConnection.EnumTypes.Gender.MALE)
            {
                this.m_label_animal_gender.text = Model.Common.GetText("male");
                this.m_icon_animal_gender.icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/symbol_male");
            }
            else
            {
                this.m_label_animal_gender.text = Model.Common.GetText("female");
                this.m_icon_animal_gender.icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/symbol_female");
            }
            this.m_icon_animal_crown.visible = this.m_hasCrown;
            this.m_icon_animal.path = this.m_pathToAnimalIcon;
            // Stars fill from the left: numStars 2 gives star, star, empty; any value of 3 or more
            // fills all three.
            this.m_icon_animal_star1.icon_data = ((this.m_numStars > 0u) ? UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star") : UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_empty"));
            this.m_icon_animal_star2.icon_data = ((this.m_numStars > 1u) ? UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star") : UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_empty"));
            this.m_icon_animal_star3.icon_data = ((this.m_numStars > 2u) ? UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star") : UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/star_empty"));
        }

        private void refreshDetails()
        {
            this.m_label_detail_weapon_name.text = this.m_weaponName;
            this.m_label_detail_distance.text = this.m_shotDistance.ToString();
            this.m_label_detail_weight.text = this.m_animalWeight.ToString();
            this.m_label_detail_damage.text = this.m_damage.ToString();
            this.m_label_organs.text = Animals.AnimalsUtils.getHitOrganString(this.m_target);
            this.m_icon_organs.path = this.m_pathToOrgansIconBG;
            this.m_icon_organs_fg.path = this.m_pathToOrgansIconFG;
        }

        /// <summary>
        /// The share button needs both the caller's showShare and the platform's
        /// socialShareSupported flag.
        /// </summary>
        private void refreshRecords()
        {
            this.m_button_share.visible = (this.m_showShare && SocialConnection.SocialApi.Instance.startupInfo.socialShareSupported);
            // Points are formatted with two decimals, for example 12.5 becomes "12.50" before
            // formatPts applies its own rules.
            this.m_label_points.text = this.m_points.formatPts("0.00");
            this.m_label_points.content_color = this.findColorForRecord(this.m_showShare, this.m_badge);
            this.refreshTopResults();
        }

        /// <summary>
        /// m_layout_badges comes from the base view, so this must run after createChildren has
        /// built it.
        /// </summary>
        private void refreshTopResults()
        {
            // The label texts holding the "{month}" placeholder are kept from the first refresh, so
            // later month changes show.
            if (this.m_templateBestPersonalMonthly == null)
                this.m_templateBestPersonalMonthly = this.m_layout_badges.m_label_points_badge_best_personal_monthly.text;
            if (this.m_templateBestMonthly == null)
                this.m_templateBestMonthly = this.m_layout_badges.m_label_points_badge_best_monthly.text;
            // The month is put into the template before the GetText lookup. With recordMonth 3,
            // "{month}" becomes "3".
            this.m_layout_badges.m_label_points_badge_best_personal_monthly.text = Model.Common.GetText(this.m_templateBestPersonalMonthly.Replace("{month}", this.m_recordMonth.ToString()));
            this.m_layout_badges.m_label_points_badge_best_monthly.text = Model.Common.GetText(this.m_templateBestMonthly.Replace("{month}", this.m_recordMonth.ToString()));
            // All four badge rows are hidden first, so at most the one matching m_badge is shown
            // afterwards.
            this.m_layout_badges.m_layout_points_badge_best_ever.visible = false;
            this.m_layout_badges.m_layout_points_badge_best_monthly.visible = false;
            this.m_layout_badges.m_layout_points_badge_best_personal_ever.visible = false;
            this.m_layout_badges.m_layout_points_badge_best_personal_monthly.visible = false;
            // The badge area as a whole follows showShare, even when a badge is set.
            this.m_layout_badges.visible = this.m_showShare;
            if (this.m_badge.HasValue)
            {
                this.m_layout_badges.m_layout_points_badge_best_ever.visible = (this.m_badge == Animals.EBadge.BEST_EVER);
                this.m_layout_badges.m_layout_points_badge_best_monthly.visible = (this.m_badge == Animals.EBadge.BEST_MONTHLY);
                this.m_layout_badges.m_layout_points_badge_best_personal_ever.visible = (this.m_badge == Animals.EBadge.BEST_PERSONAL_EVER);
                this.m_layout_badges.m_layout_points_badge_best_personal_monthly.visible = (this.m_badge == Animals.EBadge.BEST_PERSONAL_MONTHLY);
            }
        }

        /// <summary>
        /// Points turn orange (255, 168, 0) only when showShare is true and one of the four listed
        /// badges is set; every other case stays white.
        /// </summary>
        private Color findColorForRecord(bool showShare, Animals.EBadge? badge)
        {
            if (!showShare || !badge.HasValue)
            {
                return new Color(1f, 1f, 1f, 1f);
            }
            if (badge.HasValue)
            {
                switch (badge.Value)
                {
                    case Animals.EBadge.BEST_EVER:
                        return new Color32(255, 168, 0, 255);
                    case Animals.EBadge.BEST_MONTHLY:
                        return new Color32(255, 168, 0, 255);
                    case Animals.EBadge.BEST_PERSONAL_EVER:
                        return new Color32(255, 168, 0, 255);
                    case Animals.EBadge.BEST_PERSONAL_MONTHLY:
                        return new Color32(255, 168, 0, 255);
                    default:
                        return new Color(1f, 1f, 1f, 1f);
                }
            }
            return new Color(1f, 1f, 1f, 1f);
        }

        private void onClickShare(UGUI_Event ev)
        {
            // The click is marked as handled before listeners run, so the event does not propagate
            // further.
            ev.stop_propagation = true;
            if (this.m_actionListener != null)
            {
                this.m_actionListener(new UGUI_ViewHuntedAnimal.UserAction(UGUI_ViewHuntedAnimal.UserAction.EAction.SHARE));
            }
        }

        /// <summary>
        /// Each call builds a fresh tooltip; the label names must match the children of
        /// UGUI_ViewPointsTooltip.
        /// </summary>
        private UGUI_ToolTip onCreatePtsTooltip(UGUI_Component.TooltipPositioning positioning)
        {
            UGUI_ViewPointsTooltip uGUI_ViewPointsTooltip = new UGUI_ViewPointsTooltip();
            uGUI_ViewPointsTooltip.setLabelText("m_label_base_pts_value", this.m_hunted.basePoints.formatPts("0.00"));
            uGUI_ViewPointsTooltip.setLabelText("m_label_damage_value", this.m_hunted.damageFactor.formatDamageFactor("0.00"));
            uGUI_ViewPointsTooltip.setLabelText("m_label_distance_value", this.m_hunted.distanceFactor.formatDistanceFactor("0.00"));
            uGUI_ViewPointsTooltip.setLabelText("m_label_pts_value", this.m_hunted.points.formatPts("0.00"));
            return uGUI_ViewPointsTooltip;
        }
    }
}
