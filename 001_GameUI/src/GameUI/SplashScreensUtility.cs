/*
 * Picks a random splash screen from the "icon.splash.screens" asset bundle. getRandomSplashScreen
 * calls loadSplashScreens while m_splashScreensLoaded is false, then draws a uniform random entry
 * from m_splashScreensInfos, returning null if that list is null or empty. The loader probes the
 * names "SplashScreen0" upward to a fixed limit. It keeps each name the bundle contains and whose
 * texture resolves, paired with a localized description that uses the same index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameUI
{
	internal static class SplashScreensUtility
	{
        public const string BUNDLE_NAME = "icon.splash.screens";
        /// <summary>
        /// Stays null while the bundle is unavailable, and getRandomSplashScreen treats null the
        /// same as no screens.
        /// </summary>
        private static List<SplashScreenInfo> m_splashScreensInfos = null;
        private static bool m_splashScreensLoaded = false;

        /// <summary>
        /// Indices 0 to 24 are probed one by one, so gaps in the numbering are tolerated.
        /// </summary>
        private const int MAX_SPLASH_SCREENS_TO_TRY = 25;  // hack, we just check a few images in advance 

        public static SplashScreenInfo getRandomSplashScreen()
        {
            if (!m_splashScreensLoaded)
            {
                loadSplashScreens();
            }
            if (m_splashScreensInfos != null && m_splashScreensInfos.Count > 0)
            {
                // The integer overload excludes the upper bound, so with 3 entries the index is 0,
                // 1 or 2.
                int index = UnityEngine.Random.Range(0, m_splashScreensInfos.Count);
                return m_splashScreensInfos[index];
            }
            return null;
        }

        private static void loadSplashScreens()
        {
            AssetBundle bundle = BundlesManager.Get.getAssetBundle(BUNDLE_NAME);
            // Returning before the list is created lets a later call retry. The warning is skipped
            // when StartGame.Get.localGfx is set.
            if (bundle == null)
            {
				if (!StartGame.Get.localGfx)
				{
                	Log.Warning("splash screens bundle has not been loaded yet!");
				}
                return;
            }
            m_splashScreensInfos = new List<SplashScreenInfo>();
            for(int i = 0; i < MAX_SPLASH_SCREENS_TO_TRY; i++)
            {
                string assetName = "SplashScreen" + i;
                // The descriptor is passed to TexturesManager, naming both the bundle asset and
                // the local "Gfx/SplashScreens/" path.
                PathInAssetBundle info = new PathInAssetBundle()
                {
                    m_bundle = BUNDLE_NAME,
                    m_asset = assetName,
                    m_localPath = "Gfx/SplashScreens/" + assetName,
                    m_localPrefix = "SplashScreens/"
                };
                if (bundle.Contains(assetName))
                {
                    Texture2D texture = TexturesManager.Get.getTexture(info);
                    // A name the bundle lists but whose texture fails to load is dropped rather
                    // than added with no image.
                    if (texture == null)
                    {
                        continue;
                    }
                    // The text key reuses the loop index, so "SplashScreen3" gets
                    // "splash.screen.3".
                    m_splashScreensInfos.Add(new SplashScreenInfo()
                    {
                        pathInAssetBundle = info,
                        description = Model.Common.GetText("splash.screen."+i, null)
                    });
                }
            }
            if (m_splashScreensInfos.Count == 0)
            {
                Log.Warning("Couldn't find any splash screens!");
            }
        }
    }
}
