/*
 * A chest item with per-color counts and a region. Loading its bundle first loads the animation
 * prefab named by color, if the bundle has one, then runs the base item loading.
 */
using System;
using Sounds;
using Model;
using ClientConnection;
using UnityEngine;
using AssetBundle = UnityEngine.AssetBundle;

namespace Items
{
    public class Chest : Item
    {
		public GameObject animation;

		public string color;
		
		public uint blue;
		public uint green;
		public uint purple;
		public uint gold;
		public uint random;
		
		public string regionId;

        public override void LoadBundle(GameObject template, AssetBundle assetBundle)
        {
			// If the bundle lacks this asset, animation keeps its previous value.
			if( assetBundle.Contains(color) ) {
				animation = assetBundle.Load<GameObject> (color);
			}

			base.LoadBundle (template, assetBundle);
        }
    }
}
