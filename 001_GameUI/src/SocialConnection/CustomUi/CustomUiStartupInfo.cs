/*
 * Builds the startup information for a standalone login locally instead of receiving it from a
 * page. It uses fixed report and ping intervals, the STANDALONE portal, the server host and port
 * passed in, and service URLs made by appending fixed paths to rootUrl.
 */
using System.Collections.Generic;
using Model;

namespace SocialConnection.CustomUi
{
    public class CustomUiStartupInfo : StartupInfo
    {
        #region Constructors

        public CustomUiStartupInfo(string rootUrl, string aServerHost, int aServerPort)
        {
            reportInterval = 30;
            pingInterval = 20;
            portal = PortalName.STANDALONE;
            gameTitle = "Let's Hunt";
            gameUrl = "https://apps.facebook.com/lets_hunt/";
            serverHost = aServerHost;
            serverPort = aServerPort;
            // Each URL is rootUrl followed by a path that begins with "/". For example, rootUrl
            // "R" gives "R/payments/init".
            urls = new Dictionary<LHNetwork.UrlType, string>()
            {
                { LHNetwork.UrlType.EXCEPTION_REPORT, rootUrl + "/report/exception" },
                { LHNetwork.UrlType.GOLDPACKS, rootUrl + "/payments" },
                { LHNetwork.UrlType.INIT_TRANSACTION, rootUrl + "/payments/init" },
                { LHNetwork.UrlType.FINISH_TRANSACTION, rootUrl + "/payments/receipt" },
                { LHNetwork.UrlType.MODEL_RESPONSE, rootUrl + "/modelResponse/get" },
                { LHNetwork.UrlType.MINIMAL_APK_VERSION, rootUrl + "/game/minimalApkVersion"}
            };
            // Unlike the URL table, both roots end with a slash.
            staticRoot = rootUrl + "/sns/client/";
            imagesRoot = rootUrl + "/sns/img/";
        }

        #endregion Constructors
    }
}
