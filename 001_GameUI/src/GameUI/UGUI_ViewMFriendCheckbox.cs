/*
 * Binds a social profile to a friend checkbox. Setting the profile stores it, raises a dirty flag
 * and invalidates properties. commitProperties later pushes the picture and formatted name into
 * the base class's m_icon and m_label, or clears the icon and shows "---" when the profile is
 * null.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ViewMFriendCheckbox : UGUI_MFriendCheckbox 
	{
		public UGUI_ViewMFriendCheckbox() : base()
		{
        }

        private SocialConnection.SocialProfile m_socialProfile;

        private bool m_dirtySocialProfile;

        public SocialConnection.SocialProfile socialProfile
        {
            get
            {
                return this.m_socialProfile;
            }

            set
            {
                this.m_socialProfile = value;
                this.m_dirtySocialProfile = true;
                this.invalidateProperties();
            }
        }

        public override void commitProperties()
        {
            base.commitProperties();
            // The flag is cleared before applying, so each assignment updates the icon and label
            // once.
            if (this.m_dirtySocialProfile)
            {
                this.m_dirtySocialProfile = false;
                if (this.socialProfile != null)
                {
                    this.m_icon.profile = this.socialProfile;
                    this.m_label.text = RankingUtils.formatPlayerNameForRecord(this.socialProfile.Name);
                }
                else
                {
                    this.m_icon.profile = null;
                    this.m_label.text = "---";
                }
            }
        }
    }
}
