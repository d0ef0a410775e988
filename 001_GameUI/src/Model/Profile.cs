/*
 * Holds one player's profile: country and elo copied from a server record, plus a social profile
 * and icon fetched asynchronously through ProfileManager. refreshModelProfile or the portal-id
 * constructor starts that fetch. When the fetch answers, onProfileUpdate stores the social
 * profile, requests its icon, and fires notifyOnChange; onIconUpdate fires it again when the icon
 * arrives. Listeners are one-shot: notifyOnChange clears each delegate before invoking it, so a
 * caller must register again to hear a later change.
 */
using SocialConnection;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Model
{
	public class Profile
	{
		public Details details;
		SimpleGraphics.IconData m_iconData;
		Sprite m_sprite;

		public static Dictionary<string, Profile> Friends  = new Dictionary<string, Profile>();

		string m_portalId;
		public string country;
		public float elo;

		public static void refreshModelProfile( Model.Profile modelProfile, ClientConnection.Profile p )
		{
			// The social request is started before the local fields are set, and its answer
			// arrives later through onProfileUpdate.
			modelProfile.requestSocialProfile( p.@short.portalId );

			modelProfile.country  = p.@short.country;
			// A server record without an elo value gives 0 rather than keeping the previous value.
			modelProfile.elo      = p.@short.elo.HasValue ? p.@short.elo.Value : 0;

			if( p.full != null )
			{
				// localTimeStamp records when the stats arrived, so timeToEnergyIncreasing can
				// later be measured against Time.realtimeSinceStartup.
				modelProfile.details = new Model.Profile.Details
				{
					stats = new Model.Profile.Details.GeneralStats
					{
						localTimeStamp       = Time.realtimeSinceStartup,
						timeToEnergyIncreasing = p.full.stats.timeToEnergyIncreasing
					}
				};

				modelProfile.notifyOnChange();
			}
		}

		public static Profile fromServer(ClientConnection.Profile p )
		{
			var res = new Profile();
			refreshModelProfile( res, p );
			return res;
		}

		public Profile()
		{
		}

        public Profile(string portalId)
        {
			requestSocialProfile(portalId);
        }

		public class Details
		{
			public class GeneralStats
			{
				public uint timeToEnergyIncreasing;
				public float localTimeStamp;
			}

			public GeneralStats stats;
		}

		public void requestSocialProfile( string portalId )
		{
			m_portalId = portalId;
			// The portal id is stored first, so refreshSocialProfile can repeat the request for
			// the same player.
			ProfileManager.Instance.RequestSocialProfile( portalId, onProfileUpdate );
		}

		public void refreshSocialProfile()
		{
			// Passes an extra true flag to RequestSocialProfile, unlike the first request.
			ProfileManager.Instance.RequestSocialProfile( m_portalId, onProfileUpdate, true );
		}

		[Obsolete("Player Avatars need to be rewritten to work. To get the fallback avatar, use IconSprite instead.")]
		public SimpleGraphics.IconData IconInfo
		{	get 
			{
				return m_iconData;
			}
		}

		public Sprite IconSprite
		{	get 
			{
				// Loaded once on first access and then reused; every profile shows the same
				// fallback avatar image.
				if( m_sprite == null )
					m_sprite = Utils.ResourcesLoad<Sprite>( "guiImages/BottomBar/avatar", false );

				return m_sprite;
			}
		}

		public string Username
		{	get 
			{
				return m_social != null ? m_social.Name : Common.GetText("ranking.loading.user.name");
			}
		}

		public bool IsLoaded
		{
			get
			{
				return m_social != null;
			}
		}

		public delegate void OnSocialProfile( Profile profile );

		public void loadProfile( OnSocialProfile callback )
		{
			// The callback always runs once at once, even if the social profile has not loaded
			// yet. When it has not loaded, the callback is also queued for the next
			// notifyOnChange.
			callback( this );

			if( social == null )
			{
				this.addListener( callback );
			}
		}

		public string shortName()
		{
			if (social == null)
			{
				return Common.GetText("ranking.loading.user.name");
			}
			// Example: " Ann Lee " is trimmed to "Ann Lee"; the first space is at index 3, so this
			// returns "Ann". "Bob" has no space, so it is split on newlines into ["Bob"]. An empty
			// name leaves no parts and is returned as is.
			string playerName = social.Name.TrimStart(' ').TrimEnd(' ');

			string[] nameParts;
			int spaceIndex = playerName.IndexOf(' ');
			if (spaceIndex > 0)
				nameParts = new string[] { playerName.Substring(0, spaceIndex), playerName.Substring(spaceIndex + 1) };
			else
				nameParts = playerName.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

			if (nameParts.Length > 0)
				return nameParts[0];

			return playerName;
        }

		public string PortalId
		{
			get 
			{
				return m_portalId;
			}
		}

		public string ShortPortalId
		{	get 
			{
				// Drops the first 8 characters, so m_portalId must be at least 8 characters long
				// or Substring throws.
				return m_portalId.Substring(8);
			}
		}

		public SocialProfile social 
		{
			get 
			{
				return m_social;
			}
		}

		// callbacks:

		SocialProfile m_social;
		OnSocialProfile m_callbackOnChange;
		OnProfileChange m_callbackOnChangeNoArgs;

		public void notifyOnChange()
		{
			if( m_callbackOnChange != null )
			{
				// The delegate is cleared before it is invoked. A listener that registers again
				// inside its own callback is kept for the next change and is not called twice now.
				var tmp = m_callbackOnChange;
				m_callbackOnChange = null;

				tmp( this );
			}
			if( m_callbackOnChangeNoArgs != null )
			{
				var tmp = m_callbackOnChangeNoArgs;
				m_callbackOnChangeNoArgs = null;

				tmp();
			}
		}

		public void addListener( OnSocialProfile callback )
		{
			m_callbackOnChange += callback;
		}

		public void removeListener( OnSocialProfile callback )
		{
			m_callbackOnChange -= callback;
		}

		public delegate void OnProfileChange();

		public void addListener( OnProfileChange callback )
		{
			m_callbackOnChangeNoArgs += callback;
		}

		public void removeListener( OnProfileChange callback )
		{
			m_callbackOnChangeNoArgs -= callback;
		}

		void onProfileUpdate( SocialProfile profile )
		{
			m_social   = profile;
			// getProfileIcon returns icon data at once and may call onIconUpdate later with newer
			// data.
			m_iconData = ProfileManager.Instance.getProfileIcon( m_social, onIconUpdate );

			notifyOnChange();
		}

		void onIconUpdate( SimpleGraphics.IconData iconData )
		{
			m_iconData = iconData;

			notifyOnChange();
		}
	}
}
