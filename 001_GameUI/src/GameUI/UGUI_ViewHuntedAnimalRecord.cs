/*
 * Shows one hunted-animal row with at most one record badge and a points tooltip. createChildren
 * fills the badge labels and hooks the tooltip builder to the points box. The badge setter only
 * marks the badge dirty, and the update is deferred to commitProperties. refreshBadge rebuilds the
 * month texts from cached templates and shows the one badge layout that matches the current value.
 * The tooltip reads hunted each time it is built.
 */
using System;
using UnityEngine;
using UGUI;

using Model;
using GameUI;
using HuntingInfo;
using Animals;

namespace GameUI
{
    public class UGUI_ViewHuntedAnimalRecord : UGUI_HuntedAnimalRecord
    {
        //********************************
        EBadge?        m_badge;
        //********************************
        bool           m_dirtyBadge;
        /// <summary>
        /// Label texts as they were before the first refreshBadge, placeholder included. Null means
        /// they have not been captured yet.
        /// </summary>
        string         m_templateBestPersonalMonthly;
        string         m_templateBestMonthly;

        /// <summary>
        /// This is a plain field with no change hook. A new value reaches the labels only when
        /// refreshBadge runs again, which happens in createChildren or after the next badge
        /// assignment.
        /// </summary>
        public UInt32                 recordMonth;
        public HuntingInfo.HuntedAnimalInfo hunted;
        //********************************
        public EBadge? badge
        {
            // Every assignment, even of the same value or of null, marks the badge dirty, so
            // commitProperties always redraws it.
            set
            {
                m_badge        = value;
                m_dirtyBadge   = true;
                invalidateProperties();
            }
            get
            {
                return m_badge;
            }
        }
        //********************************
        public override void createChildren()
        {
            base.createChildren();

            refreshBadge();

            m_hbox_points.mouse_opaque      = true;
            m_hbox_points.show_tooltip      = true;
            m_hbox_points.callback_on_create_tooltip = onCreatePtsTooltip;
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyBadge)
            {
                m_dirtyBadge     = false;

                refreshBadge();
            }
        }
        //********************************
        void refreshBadge()
        {
            // The label texts holding the "{month}" placeholder are kept from the first call, so
            // later calls can pick up a changed recordMonth.
            if (m_templateBestPersonalMonthly == null)
                m_templateBestPersonalMonthly = m_layout_badges.m_label_points_badge_best_personal_monthly.text;
            if (m_templateBestMonthly == null)
                m_templateBestMonthly = m_layout_badges.m_label_points_badge_best_monthly.text;

            // Example: a template reading "Best {month}" with recordMonth 7 becomes "Best 7"
            // before it is passed to GetText.
            m_layout_badges.m_label_points_badge_best_personal_monthly.text = Model.Common.GetText( m_templateBestPersonalMonthly.Replace("{month}", recordMonth.ToString()) );
            m_layout_badges.m_label_points_badge_best_monthly.text          = Model.Common.GetText( m_templateBestMonthly.Replace("{month}", recordMonth.ToString()) );

            // All four layouts are hidden first. A null badge, or a switch from one badge to
            // another, then leaves no stale badge visible.
            m_layout_badges.m_layout_points_badge_best_ever.visible              = false;
            m_layout_badges.m_layout_points_badge_best_monthly.visible           = false;
            m_layout_badges.m_layout_points_badge_best_personal_ever.visible     = false;
            m_layout_badges.m_layout_points_badge_best_personal_monthly.visible  = false;

            // Each layout is compared with a different enum value, so at most one of them becomes
            // visible.
            if (badge != null)
            {
                m_layout_badges.m_layout_points_badge_best_ever.visible              = (badge == EBadge.BEST_EVER) && (badge != null);
                m_layout_badges.m_layout_points_badge_best_monthly.visible           = (badge == EBadge.BEST_MONTHLY) && (badge != null);
                m_layout_badges.m_layout_points_badge_best_personal_ever.visible     = (badge == EBadge.BEST_PERSONAL_EVER) && (badge != null);
                m_layout_badges.m_layout_points_badge_best_personal_monthly.visible  = (badge == EBadge.BEST_PERSONAL_MONTHLY) && (badge != null);
            }
        }
        //********************************
        UGUI_ToolTip onCreatePtsTooltip(UGUI_Component.TooltipPositioning positioning)
        {
            // A new tooltip is built on every request, so it shows the values in hunted at that
            // moment. hunted must be set before the pointer hovers the points.
            var tooltip = new UGUI_ViewPointsTooltip();

            tooltip.setLabelText("m_label_base_pts_value",     hunted.basePoints.formatPts());
            tooltip.setLabelText("m_label_damage_value",       hunted.damageFactor.formatDamageFactor());
            tooltip.setLabelText("m_label_distance_value",     hunted.distanceFactor.formatDistanceFactor());
            tooltip.setLabelText("m_label_pts_value",          hunted.points.formatPts());

            return tooltip;
        }
    }
}
