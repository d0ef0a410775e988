/*
 * Localized naming and lazy asset loading for game content. Common resolves Name and Description
 * from the static Texts table by Xmlid-based keys. It expands {translate:key} references and
 * records missing keys as XML stubs. CommonBundle adds a load state per instance. load queues
 * callbacks and then either copies the Template from another finished instance with the same
 * bundle, loads it from Resources in local-graphics mode, or queues a bundle download. Every path
 * ends in LoadBundle or LoadBundleCopy, which set FINISHED and then fire the queued callbacks
 * once. Load<T> fetches sub-assets by trying a fixed order of Resources paths or the asset bundle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Text.RegularExpressions;

namespace Model
{
    /// <summary>
    /// Base for named game content whose display texts come from the shared Texts table.
    /// </summary>
    public class Common
    {
        public int Id;

        /// <summary>
        /// XML entry stubs for keys GetText could not find, each kept once, ready to be filled with
        /// translations.
        /// </summary>
        public static List<string> MissingTranslations = new List<string>();
        public static Dictionary<string, string> Texts = new Dictionary<string, string>();
        /// <summary>
        /// Captures the key between "{translate:" and the next closing brace.
        /// </summary>
        static Regex regexTranslation = new Regex(@"\{translate\:([^\}]+)\}");

        private string m_name;

        private string m_description;

        private string m_xmlid;

        protected virtual string nameFallback()
        {
            return null;
        }
        public virtual string Name
        {
            get
            {
                // try to get from custom text domain
                if (string.IsNullOrEmpty(m_name))
                {
                    if (this is Items.Perk)
                    {
                        m_name = GameContext.Get.perksManager.perkName(this as Items.Perk);
                    }
                    else
                    {
                        m_name = GetText(Xmlid + ".name", nameFallback());
                    }
                }

                return m_name;
            }
        }

        protected virtual string descriptionFallback()
        {
            return Name;
        }
        public string Description
        {
            get
            {
                // try to get from custom text domain
                if (string.IsNullOrEmpty(m_description))
                {
                    // Uses the key Xmlid + ".description"; the default fallback is Name.
                    m_description = GetText(Xmlid + ".description", descriptionFallback());
                }

                return m_description;
            }
        }

        public virtual string Xmlid
        {
            get
            {
                return m_xmlid;
            }
            set
            {
                m_xmlid = value;
            }
        }

        public static bool hasText(string key)
        {
            return Texts.ContainsKey(key);
        }

		/// <summary>
		/// If Texts = { "a": "Hit {translate:dmg}", "dmg": "Damage" }, GetText("a") gives "Hit
		/// &lt;COLOR=#ffa700&gt;Damage&lt;/COLOR&gt;". Referenced texts pass through GetText again,
		/// so their own references expand too, and a missing reference shows its key.
		/// </summary>
		public static string GetText( string key, string fallback = null )
        {
            string text;

            if (Texts.TryGetValue(key, out text))
            {
                // The Contains check skips the regex for plain texts.
                if (text.Contains("{translate:"))
                {
                    text = regexTranslation.Replace(
                        text,
                        m =>
                        { 
                            return "<COLOR=#ffa700>" + GetText(m.Groups[1].Value) + "</COLOR>";
                        }
                    );
                }

                return text;
            }

            // An empty table means translations were not loaded yet, so every lookup would miss.
            if (Texts.Count == 0)
            {
                Log.Warning("Do not use GetText before loading translations! " + key);
            }

            string missString = "\t<text id=\"" + key + "\">\n\t\t<pl><![CDATA[]]></pl>\n\t\t<en><![CDATA[]]></en>\n\t</text>";

            // IndexOf scans the whole list, so each missing key is recorded once however often it
            // is asked for.
            if (MissingTranslations.IndexOf(missString) == -1)
            {
                MissingTranslations.Add(missString);
            }

            if (fallback == null)
            {
                fallback = key;
            }

			return fallback;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Plain data: a blend shape id, its weight, and whether it affects the main model.
    /// </summary>
    public class BlendShape
    {
        public string id;
        public float weight;
        public bool modifiesMain;
    }

    /// <summary>
    /// Content backed by a template GameObject, loaded from an asset bundle or from Resources.
    /// </summary>
    public class CommonBundle : Common
    {
        public delegate void OnLoaded();

        static List<CommonBundle> m_instances = new List<CommonBundle>();

        public static List<CommonBundle> instances
        {
            get
            {
                return m_instances;
            }
        }

        public string bundleName = string.Empty;
        public string iconBundleName = string.Empty;
        public string IconBundle { get { return iconBundleName; } }

        public string localPath = string.Empty;

        public string localExtraIconSubdir = string.Empty;

        public UnityEngine.GameObject Template;
        private BundleLoaded m_loaded;
        public CommonBundle.OnLoaded listenersOnLoaded;

        public CommonBundle()
            : base()
        {
            // The registry lets load reuse a template another instance with the same bundleName
            // has already loaded.
            m_instances.Add(this);
        }

        /// <summary>
        /// A local Resources path alone is enough to count as having a bundle.
        /// </summary>
        public bool hasBundle
        {
            get
            {
                return !string.IsNullOrEmpty(bundleName) || !string.IsNullOrEmpty(localPath);
            }
        }

        protected virtual bool TemplateRequired()
        {
            return false;
        }

        public BundleLoaded loaded
        {
            get
            {
                return m_loaded;
            }
        }

        private void callLoaded()
        {
            if (listenersOnLoaded != null)
            {
                // The listener is cleared before invoking, so callbacks that call load again are
                // queued afresh rather than run twice.
                CommonBundle.OnLoaded clone = listenersOnLoaded;
                listenersOnLoaded = null;
                clone();//calls callbacks
            }
        }

        public void load(OnLoaded loadedCallback)
        {
            if (loadedCallback != null)
            {
                // Delegate combination: the same callback passed twice runs twice.
                listenersOnLoaded = listenersOnLoaded + loadedCallback;
            }

            if (loaded == BundleLoaded.UNLOADED)
            {
                if (hasBundle)
                {
                    foreach (var currentInstance in m_instances)
                    {
                        // This instance is still UNLOADED here, so it can only match another
                        // instance; the first finished match is copied.
                        if (currentInstance.loaded == BundleLoaded.FINISHED && currentInstance.bundleName == bundleName)
                        {
                            if (StartGame.Get.localGfx == false)
                            {
                                LoadBundleCopy(currentInstance);
                                break;
                            }
                        }
                    }
                }
            }
            
            // Still UNLOADED means no copy was possible. Without a bundle, loading finishes at
            // once with a null Template.
            if (loaded == BundleLoaded.UNLOADED)
            {
                if (!hasBundle)
                {
                    LoadBundle(null, null);
                }
                else
                {
                    if (StartGame.Get.localGfx)
                    {
                        LoadBundle(Utils.ResourcesLoad<GameObject>(localPath, true), null);
                    }
                    else
                    {
                        // Marking DOWNLOADING first means repeated load calls during the download
                        // only add listeners; these fire from onBundleDownloadFinished.
                        m_loaded = BundleLoaded.DOWNLOADING;

                        BundlesManager.Get.addBundleToDownload(bundleName, new BundlesManager.OnDownload(onBundleDownloadFinished), BundlesManager.EDownloadPriority.HIGH);
                    }
                }
            }
            else if (loaded == BundleLoaded.FINISHED)
            {
                // Already loaded, so queued callbacks, including this one, run right away.
                callLoaded();
            }
        }

        private void onBundleDownloadFinished(AssetBundle bundle)
        {
            // The bundle's main asset becomes the Template.
            LoadBundle(bundle.getMainAsset(), bundle);
        }

        public virtual void LoadBundle(GameObject template, AssetBundle assetBundle)
        {
            // State is set before the callbacks so they see FINISHED; a missing template only
            // warns, and only when TemplateRequired says so.
            m_loaded = BundleLoaded.FINISHED;

            Template = template;

            if (Template == null && TemplateRequired())
            {
                Log.Warning("No main 3D model for " + Xmlid + ", in assetBundle or resources.");
            }

            callLoaded();
        }

        public virtual void LoadBundleCopy(CommonBundle source)
        {
            m_loaded = BundleLoaded.FINISHED;

            // Shares the source's Template object rather than loading another.
            Template = source.Template;

            callLoaded();
        }

        public virtual void unload()
        {
        	Template = null;
            // Queued listeners are kept; the next load starts from the beginning.
            m_loaded = BundleLoaded.UNLOADED;
        }
        protected Texture2D LoadTexture2D(AssetBundle assetBundle, string name, bool nullWhenMissing = false, string resourcePathPrefix = "")
        {
            Texture2D texture = Load<Texture2D>(assetBundle, name, nullWhenMissing, resourcePathPrefix);
            return texture;
        }

        protected virtual string PlaceholderIcon()
        {
            return "GUI_Elements/placeholders/Items/Item/";
        }

        /// <summary>
        /// Bundle names match a known location's outputName first, then a species Id; otherwise
        /// null is returned.
        /// </summary>
        string findPathFromBundleName(string bundleName)
        {
            foreach (var location in KnownLocation.all())
            {
                if (location.outputName == bundleName)
                {
                    return location.directory;
                }
            }

            foreach (var species in KnownSpecies.All())
            {
                if (species.Id == bundleName)
                {
                    return "GFX/Animals/" + species.Name;
                }
            }

            return null;
        }

        //AutoGenerated is also searched inside resourcesPathPrefix. For example, inside the Prefab folder it looks inside Prefab/AutoGenerated and Prefab/Hat/AutoGenerated
        protected T Load<T>(AssetBundle assetBundle, string name, bool nullWhenMissing, string resourcesPathPrefix = "") where T : UnityEngine.Object
        {
            T value = null;

            if (StartGame.Get.localGfx)
            {
                if (!string.IsNullOrEmpty(localPath))
                {
                    string path = Utils.combinePath(localPath, name);

                    value = Utils.ResourcesLoad<T>(path, true);

                    if (value == null)
                    {
                        //model getters try to get <Hat>/Prefab (not <Hat>/Prefab/AutoGenerated)
                        //however Assets are probably more inside Hat/Prefab/AutoGenerated
                        path = Utils.combinePath(localPath, Utils.combinePath(resourcesPathPrefix, name));
                        value = Utils.ResourcesLoad<T>(path, true);

                        //last try, for hats that seem modeled directly in the Item folder instead of Item/Prefab/
                        if (value == null)
                        {
                            value = Utils.ResourcesLoad<T>(path.Replace("/AutoGenerated", string.Empty), nullWhenMissing);
                        }
                    }
                }
                else
                {
                    //this is commonly for Location, because all resources are inside GFX/Locations folder, regardless of the Location name
                    string path = findPathFromBundleName(bundleName);

                    string pathname2 = Utils.combinePath(path, name);
                    value = Utils.ResourcesLoad<T>(pathname2, true);
                }
            }
            else
            {
                string realPath;

                if (AssetsInResources.AssetsInResourcesManager.Get.xmlIdToLocalPathDict.TryGetValue(bundleName, out realPath))
                {
                    //get through in memory bundle copy from BundlesManager
                    string pathname2 = Utils.combinePath(realPath, Utils.combinePath(resourcesPathPrefix, name));
                    value = Utils.ResourcesLoad<T>(pathname2, true);

                    //last try, for hats that seem modeled directly in the Item folder instead of Item/Prefab/
                    if (value == null)
                    {
                        pathname2 = Utils.combinePath(realPath, Utils.combinePath(resourcesPathPrefix, Utils.combinePath("AutoGenerated", name)));
                        value = Utils.ResourcesLoad<T>(pathname2, nullWhenMissing);
                    }
                }
                else if (assetBundle != null)
                {
                    // Used only when the bundle name has no Resources mapping.
                    value = assetBundle.Load<T>(name, nullWhenMissing);
                }
                else if (nullWhenMissing == false)
                {
					Log.Warning( "assetBundle is null for CommonBundle.Load from " + Name );
                }
            }

            return value;
        }
    }
}
