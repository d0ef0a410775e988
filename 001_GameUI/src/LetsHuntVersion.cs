/*
 * Reads the text of the "SVNVersion" resource on first access, trims it and caches it for every
 * later read.
 */
using UnityEngine;

public static class LetsHuntVersion
{
	
	private static string m_revision;
	
	public static string revision
	{
		get 
		{
			if( m_revision == null )
			{
				Object versionResource = Resources.Load("SVNVersion", typeof(Object));
				if( versionResource != null )
				{
					m_revision = versionResource.ToString().Trim();
				} else {
					// When the resource is missing, this fixed fallback is cached instead, so the
					// load is not retried.
					m_revision = "666";
				}
			}
			return m_revision;
		}
	}
}
