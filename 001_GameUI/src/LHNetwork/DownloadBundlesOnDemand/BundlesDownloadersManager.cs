/*
 * Keeps one lazily created, process-wide registry that hands out a single LocationDownloader per
 * location, building it on first request and reusing it afterwards so its download state and
 * bundle list persist between lookups.
 */
namespace LHNetwork.DownloadBundlesOnDemand
{
	using System.Collections.Generic;
	
	public class BundlesDownloadersManager
	{
		
		private static BundlesDownloadersManager m_instance;
		
		
		private Dictionary<Locations.Location, LocationDownloader> m_locationDownloader = new Dictionary<Locations.Location, LocationDownloader>();
		
		
		public BundlesDownloadersManager()
		{
		}
		
		
		public static BundlesDownloadersManager Get
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = new BundlesDownloadersManager();
				}
				
				return m_instance;
			}
		}
		
		
		public LocationDownloader getLocationDownloader(Locations.Location location)
		{
			LocationDownloader locDownloader;
			
			// Repeated calls with the same location key return the same instance rather than a
			// fresh downloader.
			if (m_locationDownloader.TryGetValue(location, out locDownloader))
			{
				return locDownloader;
			}
			
			locDownloader = new LocationDownloader(location);
			m_locationDownloader.Add(location, locDownloader);
			
			return locDownloader;
		}
	}
}
