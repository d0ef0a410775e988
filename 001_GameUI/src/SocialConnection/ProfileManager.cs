/*
 * A lazily created singleton that caches social profiles by id and batches profile and picture
 * requests. RequestSocialProfile answers from the cache at once, or records the listener under the
 * id with CacheSocialProfile chained first; FlushRequest then hands every pending id to
 * SocialApi.getPeopleInfo in one call. getProfileIcon returns the current icon immediately and,
 * for a picture that is not loaded, queues the path with the downloader and keeps callbacks per
 * path until OnPhotoDownloaded fires them. FlushRequest also calls the downloader's update while
 * icon callbacks are waiting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace SocialConnection
{
	public class ProfileManager
	{
		public delegate void OnIconUpdate(SimpleGraphics.IconData iconData);

		private static ProfileManager m_instance = null;

		private Dictionary<string, SocialProfile> m_profiles = new Dictionary<string, SocialProfile>();
		/// <summary>
		/// Pending profile requests, mapping each id to its combined listener. CacheSocialProfile
		/// is first in each chain, so a response is cached before the listeners run.
		/// </summary>
		private Dictionary<string, SocialApi.OnProfileUpdate> m_missing = new Dictionary<string, SocialApi.OnProfileUpdate>();


		/// <summary>
		/// Callbacks waiting for a picture, keyed by picture path. An entry exists only while its
		/// download is pending, and it is removed when the download completes.
		/// </summary>
		private Dictionary<string, OnIconUpdate> m_iconAwaiters = new Dictionary<string, OnIconUpdate>();

		private GameSettings.RemoteIconsDownload m_remote_downloader;

		private bool m_shouldRegisterFriends = false;
		private List<string> m_friendsToRegister = new List<string>();


		private ProfileManager()
		{
			// A blank icon stands for a picture not loaded (or none): the icons that show it take no null.
			m_remote_downloader = new GameSettings.RemoteIconsDownload(new SimpleGraphics.IconData());
			// Each completed download is reported to OnPhotoDownloaded, which fires the callbacks
			// waiting on that URL.
			m_remote_downloader.attachListener(OnPhotoDownloaded);
		}

		public static ProfileManager Instance
		{
			get
			{
				if (ProfileManager.m_instance == null)
				{
					ProfileManager.m_instance = new ProfileManager();
				}
				
				return ProfileManager.m_instance;
			}
		}

		public void requestSocialFriends()
        {
            Log.Info("ProfileManager.requestSocialFriends()");
        }

		public bool shouldRegisterFriends()
		{
			return m_shouldRegisterFriends;
		}

		public void registerFriends()
		{
			m_shouldRegisterFriends = false;
			Network.AskQuery( new ClientConnection.MessageRegisterFriends( m_friendsToRegister ) );
		}

		void onFriendsResponse(List<SocialProfile> friends)
		{
			Log.Info("ProfileManager.onFriendsResponse(), count: " + friends.Count());
			m_friendsToRegister = new List<string>();

			foreach (SocialProfile friend in friends)
			{
				m_friendsToRegister.Add( friend.id );
				CacheSocialProfile(friend);
			}
			m_shouldRegisterFriends = true;
		}

		public void RequestSocialProfile(string portalId, SocialApi.OnProfileUpdate listener, bool forceRefresh)
		{
			// A forced refresh drops the cached entry, so the request falls through to the pending
			// queue and is fetched again at the next flush.
			if (forceRefresh == true)
			{
				if (m_profiles.ContainsKey(portalId) == true)
				{
					m_profiles.Remove(portalId);
				}
			}

			SocialProfile profile;
			if (m_profiles.TryGetValue(portalId, out profile) == true)
			{
				listener(profile);
			}
			else
			{
				SocialApi.OnProfileUpdate resp;
				if (m_missing.TryGetValue(portalId, out resp) == true)
				{
					// The same id is already pending, so the listener joins the existing chain and
					// one fetch serves all callers.
					m_missing[portalId] += listener;
				}
				else
				{
					m_missing.Add(portalId, CacheSocialProfile + listener);
				}
			}
		}
		
		public void requestSocialProfileForce(string portalId, SocialApi.OnProfileUpdate listener)
		{
			RequestSocialProfile(portalId, listener, true);
		}

		public void RequestSocialProfile(string portalId, SocialApi.OnProfileUpdate listener)
		{
			RequestSocialProfile(portalId, listener, false);
		}

		public SimpleGraphics.IconData getProfileIcon(SocialProfile profile, OnIconUpdate callback)
		{
			// With no path, nothing is queued or awaited; the method just returns what getIcon
			// gives.
			string path = (profile != null) ? profile.PicturePath : null;
			
			GameSettings.RemoteIconsDownload.IconInfo info = m_remote_downloader.getIcon(path);
			// Already loaded: the callback runs synchronously, before the icon is returned.
			if (info.loaded == true)
			{
				if (callback != null)
				{
					callback(info.icon);
				}
			}
			else if (path != null)
			{
				OnIconUpdate awaiter;
				// An entry means a download for this path is already queued, so only the callback
				// is added and no second enqueue happens.
				if (m_iconAwaiters.TryGetValue(path, out awaiter) == true)
				{
					if (callback != null)
					{
						m_iconAwaiters[path] += callback;
					}
				}
				else
				{
					if (callback != null)
					{
						m_iconAwaiters.Add(path, callback);
					}
					// Enqueued even without a callback, so a caller that only calls this again
					// later still gets the picture loaded.
					m_remote_downloader.enqueueTexture(path);
				}
			}
			
			return info.icon;
		}

		public void removeProfileIconListener(SocialProfile profile, OnIconUpdate callback)
		{
			string path = (profile != null) ? profile.PicturePath : null;
			
			OnIconUpdate awaiter;
			if (path != null && m_iconAwaiters.TryGetValue(path, out awaiter) == true)
			{
				// Removing a delegate produces a new chain. The chain is written back, or the
				// entry is dropped once no callback is left, so OnPhotoDownloaded never invokes an
				// empty chain.
				awaiter -= callback;
				if (awaiter != null)
				{
					m_iconAwaiters[path] = awaiter;
				}
				else
				{
					m_iconAwaiters.Remove(path);
				}
			}
		}

		public void FlushRequest()
		{          
			if (m_missing.Count > 0)
			{
				// The pending map is copied and cleared before the request, so ids requested while
				// the answer is outstanding start a new batch instead of joining one already sent.
				Dictionary<string, SocialApi.OnProfileUpdate> ids2callbacks = new Dictionary<string, SocialApi.OnProfileUpdate>(m_missing);
				m_missing.Clear();
				SocialApi.Instance.getPeopleInfo(ids2callbacks);
			}
			
			if (m_iconAwaiters.Count > 0)
			{
				m_remote_downloader.update();
			}
		}
		
		/// <summary>
		/// Adds or replaces by id, so the profile cached last for an id wins.
		/// </summary>
		public void CacheSocialProfile(SocialProfile profile)
		{
			if( m_profiles.ContainsKey( profile.id ) == true)
			{
				m_profiles[profile.id] = profile;
			}
			else
			{
				m_profiles.Add(profile.id, profile);
			}
		}
		



		/// <summary>
		/// The entry is removed before the callbacks run, so each callback fires once per download;
		/// URLs with no waiting callback are ignored.
		/// </summary>
		private void OnPhotoDownloaded(string url, GameSettings.RemoteIconsDownload.IconInfo info)
		{
			if (m_iconAwaiters.ContainsKey(url) == true)
			{
				OnIconUpdate awaiters = m_iconAwaiters[url];
				m_iconAwaiters.Remove(url);
				awaiters(info.icon);
			}
		}
	}
}
