using System;
using UnityEngine;
using UGUI;
using SimpleGraphics;
using SocialConnection;

/**
 * @brief Icon for social profiles. While loading is performed, a wait icon is displayed until the icon gets loaded.
 *
 * 
 */
namespace GameUI
{
	/// <summary>
	/// Shows the picture for a SocialProfile, with a spinning animation until the profile manager
	/// delivers it.
	/// </summary>
	public class UGUI_SocialProfileIcon : UGUI_Icon
	{
		/**
		 * @brief Default constructor.
		 *
		 */
		public UGUI_SocialProfileIcon()
		{
			this.component_layout = new UGUI_ComponentLayoutRelative();
		}
		
		private SocialProfile m_querriedProfile=null; 

		private SocialProfile m_profile=null;
		private bool m_dirtyProfile = false;
		
		private UGUI_IconSheetAnimation m_iconWait;
		
		public SocialProfile profile
		{
			get 
			{ 
				return m_profile; 
			}
			
			set 
			{ 
				// A profile that is equal to the current one is ignored, so no new download
				// starts; the value is deep cloned so later edits to the caller's object are not
				// seen.
				if(this.m_profile == null || !this.m_profile.Equals(value))
				{
					if(value != null)
			          this.m_profile = value.DeepClone();
					else
						this.m_profile = null;
					
					this.m_dirtyProfile = true;

					// The actual query runs later, in commitProperties, so several changes made in
					// one frame start only one request.
					invalidateProperties ();
				}
			}
		}
		
		/**
		 * Initializes the contents of this icon, such as the wait animation.
		 * @see UGUI.UGUI_Component.createChildren
		 */
		
		public override void createChildren ()
		{
			base.createChildren ();
			
			this.m_iconWait = new UGUI_IconSheetAnimation();
			this.m_iconWait.width = 33;
			this.m_iconWait.height = 33;
			this.m_iconWait.mode = EMode.eExpand;
			this.m_iconWait.visible = false;
			// Uses frames 1 to 8 of the throbber sheet with a two digit number suffix.
			this.m_iconWait.setFrames("GUI_Elements/common_new/throbber/throbber_", 1, 8, "00");
			this.addChild(m_iconWait);
			
			
			UGUI_ComponentLayoutRelative layout = this.component_layout as UGUI_ComponentLayoutRelative;
			layout.addRule(this, m_iconWait, new UGUI_ComponentLayoutRelative.ChildRuleDescription(){h_rule = EPositioning.eCenter, h_param= 0f, v_rule = EPositioning.eCenter, v_param = 0f });
		}
		
		public override void onDestroy ()
		{
			
			// Deregisters any pending callback so the profile manager does not call back into a
			// destroyed icon.
			this.removeTextureQuery();

			base.onDestroy ();
		}
		
		
		
		/**
		 * Removes the icon listener from the profile manager if we are waiting for a profile icon
		 * and we need to stop doing so (i.e. changing the profile right as it was loading)
		 *
		 */
		private void removeTextureQuery()
		{
			if(m_querriedProfile!= null)
			{
				ProfileManager.Instance.removeProfileIconListener(m_querriedProfile, this.onTextureDownload);
				m_querriedProfile = null;
			}
		}
		

		/**
		 * Commmits the properties changed of this Icon, and changes its underlying values for the set values.
		 * @see UGUI.UGUI_Component.commitProperties
		 */
		public override void commitProperties ()
		{
			
			if (this.m_dirtyProfile) 
			{
				
				
				this.m_dirtyProfile = false;
				// Cancels the earlier query first, so a late reply for the old profile cannot
				// overwrite the new picture.
				this.removeTextureQuery();

				this.m_iconWait.visible = true;
				this.m_iconWait.animationStart = Time.realtimeSinceStartup;
				
				// Clears the old picture right away; with a null profile the icon stays empty and
				// the spinner stays visible.
				this.icon_data = new IconData();
				if(profile != null)
				{
					this.m_querriedProfile = this.profile;
					// The return value is used as the immediate picture, and the callback may
					// replace it later.
					this.icon_data = ProfileManager.Instance.getProfileIcon( m_querriedProfile, this.onTextureDownload);
				}
			}

			
			base.commitProperties ();
		}
		
		
		
		/**
		 * Callback method to be called by the profile manager whenever a profile icon is available.
		 *
		 * @param iconData Icon of the profile.
		 */
		private void onTextureDownload(IconData iconData)
		{
			// The query is not cleared here, so removeTextureQuery still deregisters this profile
			// later.
			this.m_iconWait.visible = false;
			icon_data = iconData;
		}
		
		
	}
}
