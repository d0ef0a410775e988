/*
 * Downloads icon textures from URLs, one at a time, using Unity's WWW, and caches them by URL.
 * Callers enqueue paths, call update repeatedly to move the single active download forward, and
 * read icons through getIcon. getIcon returns a placeholder entry until the texture arrives, and
 * that same IconInfo object is filled in when the download finishes. Listeners attached as a
 * delegate are told about each successful load. Download errors go into a static list shared by
 * all instances and are logged as one warning for every 32.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using SimpleGraphics;

namespace GameSettings
{
    public class RemoteIconsDownload
    {
        /// <summary>
        /// Information about remote icon
        /// </summary>
        public class IconInfo
        {
            public string path;
            /// <summary>
            /// False while the entry only holds the placeholder; update sets it to true once the
            /// texture has been stored.
            /// </summary>
            public bool loaded;
            public IconData icon;
        }

        /// <summary>
        /// Livelcycle notitication delegate
        /// </summary>
        public delegate void OnIconDownloaded(string url, IconInfo info);

        
        /// <summary>
        /// Constructor with placeholder icon
        /// </summary>
        /// <param name="placeholder_icon"></param>
        public RemoteIconsDownload(IconData placeholder_icon)
        {
            // Used by getIcon for entries not yet loaded, and skipped by disposeTextures so the
            // shared placeholder texture is never destroyed.
            m_placeholder_icon = placeholder_icon;
        }

        /// <summary>
        /// Error reporting
        /// </summary>
        ///
        private const int AMOUNT_TO_FLUSH_ERRORS = 32;
        /// <summary>
        /// Static, so errors from every instance count toward the same batch.
        /// </summary>
        private static List<string> m_stackedIconErrors = new List<string>();
        private static void addIconError(string err)
        {
            m_stackedIconErrors.Add(err);
            if (m_stackedIconErrors.Count >= AMOUNT_TO_FLUSH_ERRORS)
            {
                // Only the first stacked message is quoted; the other 31 are only counted, and the
                // list restarts empty.
                string report = "caught " + AMOUNT_TO_FLUSH_ERRORS.ToString() + " errors like this one: " + m_stackedIconErrors[0];
                m_stackedIconErrors.Clear();
                Log.Warning(report);
            }
        }

        /// <summary>
        /// Enqueue special texture to download
        /// </summary>
        /// <param name="path">Path to asset</param>
        public void enqueueTexture(string path)
        {
            // Empty paths, paths already loaded and the literal "undefined" are ignored; a path
            // may still be queued more than once, and update skips copies that have loaded by
            // then.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            if (m_icons.ContainsKey(path) && m_icons[path].loaded == true)
            {
                return;
            }
            if (path == "undefined")
            {
                return;
            }
            m_icons_to_download.Enqueue(path);
        }

        /// <summary>
        /// Attach livecycle listener 
        /// </summary>
        /// <param name="callback"></param>
        public void attachListener(OnIconDownloaded callback)
        {
            // Multicast: each attached callback is called once per finished download.
            m_callback_notify_listeners += callback;
        }

        /// <summary>
        /// Detach listener
        /// </summary>
        /// <param name="callback"></param>
        public void detachListener(OnIconDownloaded callback)
        {
            m_callback_notify_listeners -= callback;
        }

        
        // state
        private OnIconDownloaded m_callback_notify_listeners = null;
        private class CurrentAssetToDownload
        {
            public string url;
            public WWW www;
        };
        /// <summary>
        /// Null means idle; update starts the next queued download only when this is null.
        /// </summary>
        private CurrentAssetToDownload m_current_asset = null;

        IconData m_placeholder_icon = new IconData();
        /// <summary>
        /// Entries come from getIcon as placeholders (loaded false) or from update with the
        /// downloaded texture.
        /// </summary>
        Dictionary<string, IconInfo> m_icons = new Dictionary<string, IconInfo>();
        Queue<string> m_icons_to_download = new Queue<string>();

        /// <summary>
        /// Aborts the active download and empties the queue; with dispose_textures false, cached
        /// entries are forgotten but their textures are left alive.
        /// </summary>
        public void dispose(bool dispose_textures)
        {
            if (m_current_asset != null)
            {
                m_current_asset.www.Dispose();
                m_current_asset = null;
            }
            m_icons_to_download.Clear();
            if (dispose_textures)
            {
                disposeTextures();
            }
            else
            {
                m_icons.Clear();
            }
        }

        /// <summary>
        /// Destroys downloaded textures but not the placeholder's, which many entries share.
        /// </summary>
        private void disposeTextures()
        {
            foreach (KeyValuePair<string, IconInfo> pair in m_icons)
            {
                var tmp = pair.Value;
                if (tmp.icon.m_texture != null)
                {
                    if (tmp.icon.m_texture != m_placeholder_icon.m_texture)
                    {
                        UnityEngine.Object.DestroyObject(tmp.icon.m_texture);
                    }
                }
            }
            m_icons.Clear();
        }

        /// <summary>
        /// Method that checks if there is new image to download in the queue or continues normally
        /// with last started WWW
        /// </summary>
        public void update()
        {

            // When idle, the queue is drained until a URL that is not yet loaded is found; an
            // empty queue ends the call.
            if (m_current_asset == null)
            {
                while (true)
                {
                    if (m_icons_to_download.Count == 0)
                    {
                        return;
                    }

                    string url = m_icons_to_download.Dequeue();

                    // it is already in dictionary and properly loaded
                    if ((m_icons.ContainsKey(url)) && (m_icons[url].loaded == true))
                    {
                        continue;
                    }

                    m_current_asset = new CurrentAssetToDownload()
                    {
                        url = url,
                        www = new WWW(url)
                    };
                    break;
                }
            }

            // Errors are checked before isDone, and a failed URL is dropped rather than requeued.
            if (!string.IsNullOrEmpty(m_current_asset.www.error))
            {
                // give a message to logger
                string currentError = "Downloading icons problem, url \"" + m_current_asset.url + "\", reason: \"" + m_current_asset.www.error + "\"";
                m_current_asset.www.Dispose();
                m_current_asset = null;
                addIconError(currentError);
                return;
            }
            // check if finished
            else if (m_current_asset.www.isDone)
            {
                // asset is not a texture
                if (null == m_current_asset.www.texture)
                {
                    string bad_asset_message = "Downloading icons problem, url \"" + m_current_asset.url + "\", reason: asset is not a texture!";
                    m_current_asset.www.Dispose();
                    m_current_asset = null;
                    Log.Info(bad_asset_message, Log.ECategory.DEFAULT);
                    return;
                }

                // store and mark it as loaded
                Texture2D txt = m_current_asset.www.texture;
                string cur_url = m_current_asset.url;

                // The entry may already exist from getIcon; updating that same object lets holders
                // of it see the texture.
                if (!m_icons.ContainsKey(cur_url))
                {
                    m_icons.Add(cur_url, new IconInfo() { path = cur_url });
                }

                // The UV rect covers the whole texture, from 0,0 to 1,1.
                m_icons[cur_url].icon = new IconData() { m_texture = txt, m_uv = new Rect(0.0f, 0.0f, 1.0f, 1.0f)};
                m_icons[cur_url].loaded = true;

                // set current asset download to none
                m_current_asset.www.Dispose();
                // Cleared before listeners run, so the next update call can start the next
                // download.
                m_current_asset = null;

                // notify lisenters
                if (m_callback_notify_listeners != null)
                {
                    m_callback_notify_listeners(cur_url, m_icons[cur_url]);
                }
            }
        }

        /// <summary>
        /// Get icon with path, may return placeholder if not avaliable
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public IconInfo getIcon(string path)
        {
            // An empty path gets a fresh placeholder entry that is not cached.
            if (string.IsNullOrEmpty(path))
            {
                IconInfo good_info = new IconInfo();
                good_info.path = path;
                good_info.loaded = false;
                good_info.icon = m_placeholder_icon;
                return good_info;
            }

            // Unknown paths are cached as placeholder entries, so a later download fills the same
            // IconInfo object.
            if ((!m_icons.ContainsKey(path)) && (!m_icons.ContainsKey(path)))
            {
                m_icons.Add(path, new IconInfo() { path = path, loaded = false, icon = m_placeholder_icon });
            }
            return m_icons[path];
        }
    };

}
