/*
 * A static wrapper over Unity's PlayerPrefs for reading, writing, checking and deleting int and
 * string settings. Each call is forwarded unchanged, so defaults and persistence follow
 * PlayerPrefs.
 */
using UnityEngine;

namespace SocialConnection 
{
	public static class LocalConfiguration
	{
		public static int GetInt( string key, int def )
		{
			return PlayerPrefs.GetInt( key, def );
		}

		/// <summary>
		/// With no default given, a missing key reads as 0, as PlayerPrefs defines.
		/// </summary>
		public static int GetInt( string key )
		{
			return PlayerPrefs.GetInt( key );
		}

		public static string GetString( string key)
		{
			return PlayerPrefs.GetString( key );
		}

		public static void SetInt( string key, int val )
		{
			PlayerPrefs.SetInt( key, val );
		}

		public static void SetString( string key, string val )
		{
			PlayerPrefs.SetString( key, val );
		}

		public static void DeleteKey( string key )
		{
			PlayerPrefs.DeleteKey( key );
		}

		public static bool HasKey( string key )
		{
			return PlayerPrefs.HasKey( key );
		}
	}
}
