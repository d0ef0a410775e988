/*
 * Returns fixed, fully opaque Color32 values; each call builds a new struct, so callers can change
 * the result freely.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;

namespace GameUI
{
	public static class ColorsHelper
	{
		public static Color32 limeGreen()
		{
			return new Color32(224, 243, 12, 255);
		}
		
		public static Color32 white()
		{
			return new Color32(255, 255, 255, 255);
		}

		public static Color32 red()
		{
			return new Color32(255, 32, 20, 255);
		}

		public static Color32 green()
		{
			return new Color32(121, 176, 20, 255);
		}
	}
}
