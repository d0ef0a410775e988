/*
 * Keeps at most one location background alive and swaps between it and the shared fallback
 * background. instantiateBackground disposes the old view and builds the new one at once if its
 * bundle is local or already loaded. Otherwise it shows the fallback, queues a high-priority
 * download, and builds the view only when the download finishes, if no later command has run.
 * m_locationHidden records a hide request made during the download so the late view starts hidden.
 */
using ClientConnection;
using UnityEngine;
using AssetBundle = UnityEngine.AssetBundle;

namespace Gui
{
    public class HandleToCurrentLocationGUIBackground
    {
        /// <summary>
        /// Every call except showing or hiding a background bumps this counter, so a
        /// pending bundle download only creates the background if nothing else happened since it
        /// was requested.
        /// </summary>
        static private int m_commandsCounter = 0;

        /// <summary>
        /// Set by hideLocationBackground and cleared by showing or instantiating, so a background
        /// that arrives later can honour it.
        /// </summary>
        static private bool m_locationHidden = false;

        public static ViewBackgroundLocation currentBackground = null;

        public static void instantiateBackground(PathInAssetBundle pathToPrefab)
        {
            // Disposing first also bumps the counter, which invalidates any download callback
            // still pending from an earlier request.
            disposeBackground();

            ++m_commandsCounter;
            m_locationHidden = false;

            // A local bundle, or one the manager already holds, lets the view be built
            // synchronously.
            if (AssetsInResources.AssetsLoader.isLocalAssetBundle(pathToPrefab)
                || BundlesManager.Get.getAssetBundle(pathToPrefab.m_bundle) != null)
            {
                currentBackground = new ViewBackgroundLocation(pathToPrefab);
            }
            else
            {
                // The fallback covers the screen until the bundle arrives.
                ViewFallbackBackground.get.showBackground(false);

                // Captured value after this call's increment; any later instantiate or dispose
                // makes it stale, and the callback then does nothing.
                int localCounter = m_commandsCounter;
                BundlesManager.Get.addBundleToDownload(pathToPrefab.m_bundle,
                    delegate(AssetBundle bundle)
                    {
                        if (m_commandsCounter == localCounter)
                        {
                            currentBackground = new ViewBackgroundLocation(pathToPrefab);
                            if (m_locationHidden)
                            {
                                currentBackground.visible = false;
                            }
                        }
                    }, BundlesManager.EDownloadPriority.HIGH);
                // Asks the manager to process its queue at once rather than waiting for its next
                // update.
                BundlesManager.Get.update();
            }

        }

        public static void disposeBackground()
        {
            ++m_commandsCounter;

            if (currentBackground != null)
            {
                currentBackground.dispose();
                currentBackground = null;
            }
        }

        public static void showFallbackBackground()
        {
            ViewFallbackBackground.get.showBackground(false);
        }

        public static void hideFallbackBackground()
        {
            ViewFallbackBackground.get.hideBackground();
        }

        public static void showLocationBackground()
        {
            m_locationHidden = false;

            if (currentBackground != null)
            {
                currentBackground.visible = true;
                // The fallback is hidden only when a real background exists to replace it.
                ViewFallbackBackground.get.hideBackground();      
            }
            else
            {
                ViewFallbackBackground.get.showBackground(false);
            }
        }

        public static void hideLocationBackground()
        {
            m_locationHidden = true;

            if (currentBackground != null)
            {
                currentBackground.visible = false;
            }
        }
    }
}
