/*
 * Loads fonts by name from the fonts resource folder and caches them. A failed load is cached as
 * null, so its warning is logged only once.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UGUI
{
	public class UGUI_FontsManager
	{
		SortedList< string, Font > m_fonts = new SortedList<string, Font>();

		public UGUI_FontsManager()
		{
		}

		public Font get( string name, int size )
		{
			string full_path = name;
			if ( !m_fonts.ContainsKey( full_path ) )
			{
				const bool load_unattached = true;
				Font font = Utils.ResourcesLoad<Font>( "fonts/" + full_path, load_unattached );
				if ( null == font )
				{
					Log.Warning( "cannot load font: \"" + full_path + "\"" );
				}
				m_fonts.Add( full_path, font );
			}
			return m_fonts[full_path];
		}
	}
}
