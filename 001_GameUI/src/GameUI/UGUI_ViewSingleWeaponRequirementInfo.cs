/*
 * Shows one weapon requirement as a name label, a value label, ok or x icons and an upgrade
 * button, with colours that depend on whether the requirement is met. Each setter changes nothing
 * on screen: it stores the value, raises a dirty flag and calls invalidateProperties.
 * commitProperties then applies only the flagged parts and clears their flags. Icons, button
 * visibility and label colours always change together through setupRequirement, so they cannot
 * disagree.
 */
using UnityEngine;

namespace GameUI
{
    public class UGUI_ViewSingleWeaponRequirementInfo : UGUI_SingleWeaponRequirementInfo
    {
        public bool requirementMet
        {
            get => m_requirementMet;
            set
            {
                // Assigning the current value again is ignored, so it raises no dirty flag and
                // does not invalidate again.
                if (m_requirementMet != value)
                {
                    m_requirementMet = value;
                    m_dirtyRequirementMet = true;
                    invalidateProperties();
                }
            }
        }

        public string valueOfRequirement
        {
            get => m_valueOfRequirement;
            set
            {
                if (m_valueOfRequirement != value)
                {
                    m_valueOfRequirement = value;
                    m_dirtyValueOfRequirement = true;
                    invalidateProperties();
                }
            }
        }

        public string nameOfRequirement
        {
            get => m_nameOfRequirement;
            set
            {
                if (m_nameOfRequirement != value)
                {
                    m_nameOfRequirement = value;
                    m_dirtyNameOfRequirement = true;
                    invalidateProperties();
                }
            }
        }

        public override void createChildren()
        {
            base.createChildren();
            // Runs once with the default requirementMet of false, so a new row starts with the x
            // icon, a visible upgrade button and red labels until a true value is committed.
            setupRequirement();
        }

        public override void commitProperties()
        {
            base.commitProperties();
            if (m_dirtyRequirementMet)
            {
                m_dirtyRequirementMet = false;
                // A change of requirementMet updates icons, button and both label colours, but not
                // the label texts.
                setupRequirement();
            }
            if (m_dirtyNameOfRequirement)
            {
                m_dirtyNameOfRequirement = false;
                // Label texts are written only here and below, so a name or value must be assigned
                // through its property before it ever shows.
                m_label_name.text = nameOfRequirement;
            }
            if (m_dirtyValueOfRequirement)
            {
                m_dirtyValueOfRequirement = false;
                m_label_number.text = valueOfRequirement;
            }
        }

        private void setupRequirement()
        {
            m_icon_ok.visible = requirementMet;
            m_icon_x.visible = !requirementMet;
            m_button_upgrade.visible = !requirementMet;
            if (requirementMet)
            {
                // Met requirements use opaque white for both labels.
                m_label_name.color = new Color32(255, 255, 255, 255);
                m_label_number.color = new Color32(255, 255, 255, 255);
            }
            else
            {
                // Unmet requirements use the same opaque red for both labels.
                m_label_name.color = new Color32(185, 33, 33, 255);
                m_label_number.color = new Color32(185, 33, 33, 255);
            }
        }

        private bool m_requirementMet;

        private bool m_dirtyRequirementMet;

        /// <summary>
        /// Starts as string.Empty rather than null, so assigning null counts as a change.
        /// </summary>
        private string m_valueOfRequirement = string.Empty;

        private bool m_dirtyValueOfRequirement;

        private string m_nameOfRequirement = string.Empty;

        private bool m_dirtyNameOfRequirement;
    }
}
