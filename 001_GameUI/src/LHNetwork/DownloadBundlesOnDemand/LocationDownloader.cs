/*
 * Works out which asset bundles a location needs that are missing from the cache, totals their
 * download size, and drives an AssetDownloader that fetches them. downloadIsNeeded rebuilds the
 * bundle list from the location, its background, weather cube maps, animals and each equipment
 * buff found, then sums sizes, counting each uncached dependency once. download starts a new
 * AssetDownloader over that list unless one is already downloading, and Update, state and Progress
 * forward to it. Callers are expected to run downloadIsNeeded before download, since download uses
 * whatever list the last refresh left.
 */
namespace LHNetwork.DownloadBundlesOnDemand
{
	using System;
	using System.Text;
	using ClientConnection;
	using EnumTypes = ClientConnection.EnumTypes;
	using System.Collections.Generic;
	using UnityEngine;
	
	public class LocationDownloader
	{
		public enum EState
		{
			IDLE,
			DOWNLOADING,
			FINISHED,
			ERROR
		}
		
		private Locations.Location m_location;
		
		private AssetDownloader m_assetDownloader;
		private uint m_sizeToDownload;
		
		private List<Model.CommonBundle> m_toDownload = new List<Model.CommonBundle>();
		
		
		public LocationDownloader(Locations.Location location)
		{
			m_location = location;
		}
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// Calling downloadIsNeeded here refreshes the bundle list and size, and can drop a
			// finished or failed downloader, so printing this object changes its state.
			sb.AppendLine("location: " + (location != null ? location.Name : "null"));
			
			if (!downloadIsNeeded())
			{
				sb.AppendLine("download not required.");
			}
			else
			{
				foreach (Model.CommonBundle cb in m_toDownload)
				{
					sb.AppendLine(cb.bundleName + (isCached(cb.bundleName) ? " cached" : " download"));
				}
			}
			
			return sb.ToString();
		}
		
		
		/// <summary>
		/// Location handled by this downloader.
		/// </summary>
		public Locations.Location location
		{
			get
			{
				return m_location;
			}
		}
		
		/// <summary>
		/// Checks the bundles of the location.
		/// Calculates total download size and how many of location's bundles are cached.
		/// </summary>
		/// <returns>True, if there are some bundles waiting for download, false otherwise.</returns>
		public bool downloadIsNeeded()
		{
			refreshBundlesStatus();
			
			if (m_sizeToDownload > 0)
			{
				// Dropping a previous downloader that is not running makes state report IDLE, so
				// download() will build a new one for the refreshed list.
				if (state != EState.DOWNLOADING)
				{
					m_assetDownloader = null;
				}
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Calls prepareBundlesForCurrentLocation and calculates size required to download.
		/// </summary>
		private void refreshBundlesStatus()
		{
			// Find bundles which should be in current location and check which of them are missing (not cached).
			prepareBundlesForCurrentLocation();
			
			m_sizeToDownload = totalSizeWithDependencies();
		}
		
		/// <summary>
		/// Assumes that the bundles are prepared, 
		/// refreshed via downloadIsNeeded() and the proper user interface is shown.
		/// </summary>
		public void download()
		{
			// A running download is left alone; in any other state the list from the last refresh
			// is queued into a fresh AssetDownloader, replacing any finished or failed one.
			if (state != EState.DOWNLOADING)
			{
				m_assetDownloader = new AssetDownloader();
				
				foreach (Model.CommonBundle bundle in m_toDownload)
				{
					m_assetDownloader.Add(bundle, false);
				}
				
				m_assetDownloader.unloadUnused();
				
				Locations.ActiveLocation activeLocation = Locations.ActiveLocation.Get;
				if (activeLocation != null)
				{
					activeLocation.ResetActiveLocation();
				}
			}
		}
		
		public uint sizeToDownload
		{
			get
			{
				return m_sizeToDownload;
			}
		}
		
		public EState state
		{
			get
			{
				// No downloader yet, or one dropped by downloadIsNeeded, reads as IDLE; any
				// AssetDownloader state outside the three mapped ones also falls back to IDLE.
				if (m_assetDownloader == null)
                {
					return EState.IDLE;
				}

				switch (m_assetDownloader.State)
				{
					case BundleDownloader.EState.DOWNLOADING:
						return EState.DOWNLOADING;
					case BundleDownloader.EState.ERROR:
						return EState.ERROR;
					case BundleDownloader.EState.FINISHED:
						return EState.FINISHED;
					default:
						return EState.IDLE;
				}
			}
		}
		
		public UnityEngine.Vector2 Progress
		{
			get
			{
				if (m_assetDownloader != null)
				{
					return m_assetDownloader.Progress;
				}

				// Before any download has been started this reports a zero vector.
				return UnityEngine.Vector2.zero;
			}
		}

		public void Update()
		{
			if (m_assetDownloader != null)
			{
				m_assetDownloader.Update();
			}
		}
		
		public void setFinished()
		{
			// Only zeroes the stored size; the next downloadIsNeeded call recomputes it.
			m_sizeToDownload = 0;
		}
		
		
		private void prepareBundlesForCurrentLocation()
		{
			// With no location the list is not cleared, so its previous contents stay and are
			// sized again.
			if (m_location != null)
			{
				m_toDownload.Clear();
				prepareLocation(m_location);
				prepareWeathers(m_location);
				prepareAnimals(m_location);
				// Buffs are collected regardless of location: every EquipmentBuffType value is
				// looked up and those with a buff found are added.
				prepareBuffs();
			}
		}
		
		private void prepareLocation(Locations.Location location)
		{
			addToDownloadIfNotCached(location);
			addToDownloadIfNotCached(location.backgroundBundle);
		}
		
		private void prepareWeathers(Locations.Location location)
		{
			foreach (KeyValuePair<EnumTypes.Weather, Locations.WeatherModel> weatherModel in location.cubeMaps)
			{
				addToDownloadIfNotCached(weatherModel.Value);
			}
		}

        private void prepareAnimals(Locations.Location location)
        {
            foreach(Animals.Animal animal in location.animals)
            {
                addToDownloadIfNotCached(animal);
            }
        }
		
		private void prepareWeaponsAndAmmo(Locations.Location location)
		{
			foreach (KeyValuePair<int, Items.Weapon> weaponPair in location.Region.Weapons)
			{
				addToDownloadIfNotCached(weaponPair.Value);
				
				// One for each Ammo.

				foreach (Items.Ammo ammo in weaponPair.Value.allowedAmmo)
				{
					addToDownloadIfNotCached(ammo);
				}
			}
		}
		
		private void prepareBuffs()
		{
			foreach (EnumTypes.EquipmentBuffType buffType in System.Enum.GetValues(typeof(EnumTypes.EquipmentBuffType)))
			{
				Items.EquipmentBuff buff = Items.Item.findEquipmentBuff(buffType);
				if (buff != null)
				{
					addToDownloadIfNotCached(buff);
				}
			}
		}
		
		
		private void addToDownloadUnconditionally(Model.CommonBundle bundle)
		{
			for (int i = 0; i < m_toDownload.Count; i++)
			{
				if (m_toDownload[i].bundleName == bundle.bundleName)
				{
					return;
				}
			}
			m_toDownload.Add(bundle);
		}
		
		private void addToDownloadIfNotCached(Model.CommonBundle bundle)
		{
			// A bundle is skipped only when it is cached and has no uncached dependency; a cached
			// bundle whose dependency is missing is still listed, so the dependency gets sized and
			// fetched with it.
			if (isCached(bundle.bundleName) && getDownloadableBundleDependencyName(bundle.bundleName) == null)
			{
				return;
			}
		
			// Duplicates are detected by bundleName, so the first bundle object with a given name
			// is the one kept.
			for (int i = 0; i < m_toDownload.Count; i++)
			{
				if (m_toDownload[i].bundleName == bundle.bundleName)
				{
					return;
				}
			}
			m_toDownload.Add(bundle);
		}
		
		/// <summary>
		/// Total download size to download including all bundles in m_toDownload list. (Without checking cache.)
		/// </summary>
		/// <returns>The total size with dependencies.</returns>
		private uint totalSizeWithDependencies()
		{
			uint totalSize = 0;
			// Save also bundles (dependencies) already saved in this array, so we add its size too just once.
			List<string> dependenciesAddedInSize = new List<string>();
			
			// Example: bundles A (100) and B (50) both depending on uncached D (30) total 100 + 30
			// + 50 = 180, because D is recorded in dependenciesAddedInSize after A and skipped for
			// B.
			foreach (Model.CommonBundle bundle in m_toDownload)
			{
				totalSize += getBundleSize(bundle.bundleName);
				
				string bundleDependencyName = getDownloadableBundleDependencyName(bundle.bundleName);
            	if (string.IsNullOrEmpty(bundle.bundleName))
            	{
            		Log.Warning("Empty bundle.Bundle (bundle name)");
            	}
            	
            	if (!string.IsNullOrEmpty(bundleDependencyName) && dependenciesAddedInSize.IndexOf(bundleDependencyName) == -1)
            	{
            		totalSize += getBundleSize(bundleDependencyName);
            		dependenciesAddedInSize.Add(bundleDependencyName);
            	}
			}
			
			return totalSize;
		}
		
		private uint getBundleSize(string bundleName)
		{
			// Bundles shipped locally or already loaded cost nothing; a bundle missing from
			// BundleInfo.allInfos counts as 1, so it still makes the total non-zero and
			// downloadIsNeeded returns true.
			if (AssetsInResources.AssetsInResourcesManager.Get.isLocal(bundleName) || BundlesManager.Get.getAssetBundle(bundleName) != null)
            {
            	return 0;
            }
			
			BundleInfo info;
            // Info entries are keyed with an "android/" prefix in front of the bundle name, here
            // and in isCached.
            if (!BundleInfo.allInfos.TryGetValue("android/" + bundleName, out info))
            {
                Log.Warning("No info for " + bundleName);
                return 1;
            }
            return info.size;
		}
		
		private string getDownloadableBundleDependencyName(string bundleName)
		{
			string bundleDependency;
			// Returns the mapped dependency only while it is not cached; null covers both having
			// no dependency and having a cached one.
			if (AssetDependencies.Dependencies.TryGetValue(bundleName, out bundleDependency) && (!isCached(bundleDependency)))
            {
            	return bundleDependency;
            }
            return null;
		}
		
		private bool isCached(string bundleName)
		{
			BundleInfo info;
			// A missing info entry is logged and replaced with a fallback BundleInfo before the
			// cache lookup.
			if (!BundleInfo.allInfos.TryGetValue("android/" + bundleName, out info))
            {
            	info = new BundleInfo();
	            info.size = 1;
	            info.version = WWW.EscapeURL(LetsHuntVersion.revision);
	            Debug.LogWarning("No such bundle in infos: " + bundleName);
            }
            // Cache presence is checked against the URL BundleDownloader builds for the bundle
            // together with the info's versionNumber.
            return Caching.IsVersionCached(BundleDownloader.createUrlToFile(bundleName), info.versionNumber);
		}
		
		
	}
}
