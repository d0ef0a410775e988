/*
 * A UGUI_HotKey view whose string constructor sets the text it shows, after the default setup.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewHotKey : UGUI_HotKey
    {
        public UGUI_ViewHotKey()
			: base()
        {
        }

        public UGUI_ViewHotKey(string key)
            : this()
        {
            text = key;
        }
	}
}
