/*
 * Asks an HTTP endpoint by GET, with system=android, for the lowest allowed APK version and an
 * optional staging version, sent as "min;staging". A failed request or a value that is not an int
 * calls StartGame.crash. An installed version code below the minimum opens ViewApkUpdateRequired;
 * otherwise the callback, if set, learns whether staging applies.
 */
using UnityEngine;
using System.Collections.Generic;
using Gui;
using Model;

namespace LHNetwork
{
    public class MinimalApkVersionRequest : HttpQuery
    {
        public delegate void OnVersionOK(bool switchToStaging);
        OnVersionOK m_onVersionOK;

        public MinimalApkVersionRequest(string url, OnVersionOK aOnVersionOK) : base(url)
        {
            m_onVersionOK = aOnVersionOK;
        }
        public override bool httpGet()
        {
            return true;
        }

        public override Dictionary<string, string> getFields()
        {
            return new Dictionary<string, string> { { "system", "android" } };
        }

        public override void handleError(WWW www)
        {
            StartGame.crash(StartGame.CrashType.MINIMAL_APK_VERSION_QUERY_FAILED, "Failed to query for minimal apk version from " + www.url + ", error: " + www.error);
        }

        public override void handleOK(WWW www)
        {
            int requiredMin;
            int stagingVersion = -1;
            // For example, the body "120;125" gives a minimum of 120 and a staging version of 125,
            // while "120" alone leaves stagingVersion at -1.
            var versions = www.text.Split(';');
            if (!int.TryParse(versions[0].Trim(), out requiredMin))
            {
                StartGame.crash(StartGame.CrashType.MINIMAL_APK_VERSION_QUERY_FAILED, "Invalid min version, not an int" + www.text);
            }
            if (versions.Length > 1)
            {
                if (!int.TryParse(versions[1].Trim(), out stagingVersion))
                {
                    StartGame.crash(StartGame.CrashType.MINIMAL_APK_VERSION_QUERY_FAILED, "Invalid staging version, not an int" + www.text);
                }
            }

            var version = AndroidVersion.versionCode;

            Log.Info("Current apk version is " + version + ", minimal is " + requiredMin + ", staging is " + stagingVersion);

            // A version code of -1 skips the minimum check entirely.
            if(version != -1 && version < requiredMin)
            {
                // new apk expected
                new ViewApkUpdateRequired();
            }
            else
            {
                // all is fine
                if (m_onVersionOK != null)
                {
                    // Staging is true only for a positive staging version no higher than the
                    // installed one. For example, installed 125 with staging 125 gives true, and
                    // staging 126 gives false.
                    m_onVersionOK(stagingVersion > 0 && stagingVersion <= version);
                }
            }
        }
    }
}
