/*
 * Base for client-to-server reports: a subclass turns its data into bytes, and send base64-encodes
 * them, signs them and starts a WWW request to the URL for its url type, with report and sig as
 * query parameters. The URL arrives through the startup-info listener registered in the
 * constructor. Update must be called regularly to log failed requests and drop finished ones.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using SocialConnection;
using UnityEngine;


namespace Reports  {

    internal abstract class Reporter<T> where T : IReportData {

        private string m_url;

        protected StartupInfo m_startupInfo;

        private LHNetwork.UrlType m_urlType;

        /// <summary>
        /// Prepended to the report bytes before hashing and never put into the request itself.
        /// </summary>
        static readonly byte[] SECRET = Encoding.UTF8.GetBytes("REPORT_SECRET_PLACEHOLDER");

        protected HashSet<WWW> m_requests = new HashSet<WWW>();

        /// <summary>
        /// Signatures already produced; an identical report yields the same signature and is
        /// dropped. The set grows for the reporter's lifetime.
        /// </summary>
        protected HashSet<string> m_unique = new HashSet<string>();

        public Reporter(LHNetwork.UrlType a_urlType) {
            m_urlType = a_urlType;
            SocialApi.Instance.addStartupInfoListener(onStartupInfo);
        }

        public void dispose() {
            SocialApi.Instance.removeStartupInfoListener(onStartupInfo);
        }

        /// <summary>
        /// Nothing is sent while m_url is null or empty, as it is until startup info arrives. By
        /// then buildForm has already recorded the signature, so the same report is later refused
        /// as a duplicate.
        /// </summary>
        public void send(T data) {
            if (StartGame.Get.disableServer) {
                return;
            }
            
            string reportToSend = null;
            string sig = null;
            bool isBuildFormOk = buildForm(data, out reportToSend, out sig);

            if (isBuildFormOk && string.IsNullOrEmpty(m_url) == false) {
                string url = m_url + "?report=" 
                    + WWW.EscapeURL(reportToSend) + "&sig=" + WWW.EscapeURL(sig);
                WWW request = new WWW(url);
                m_requests.Add(request);
            }
        }

        /// <summary>
        /// Errors are collected and finished requests are removed in separate passes, so the set is
        /// not modified while it is being enumerated.
        /// </summary>
        public void update() {
            var reqErrorMessages = new List<WWW>();
            var allFinishedRequests = new List<WWW>();
            foreach (var req in m_requests) {
                if (req.error != null) {
                    reqErrorMessages.Add(req);
                }
                if (req.isDone) {
                    allFinishedRequests.Add(req);
                }
            }

            foreach (var reqErrorMessage in reqErrorMessages) {
                Log.Error("Reporter received request error: " + reqErrorMessage.error + ", url: " + reqErrorMessage.url);
            }

            foreach (var allFinishedRequest in allFinishedRequests) {
                m_requests.Remove(allFinishedRequest);
            }
        }
        
        protected abstract byte[] buildReport(T data);
        
        void onStartupInfo(StartupInfo data) {
            // The dictionary indexer throws when the startup info has no URL for this type.
            m_url = data.urls[m_urlType];
            m_startupInfo = data;
        }
        
        /// <summary>
        /// The signature is the MD5 of the secret bytes followed by the report bytes, written as
        /// uppercase hex. BitConverter gives the form "0A-1B-..."; removing the dashes leaves 32
        /// characters.
        /// </summary>
        private bool buildForm(T data, out string report, out string sig) {
            byte[] header = buildReport(data);
            string str = Convert.ToBase64String(header);
            report = str;
            byte[] b = new byte[SECRET.Length + header.Length];
            Array.Copy(SECRET, b, SECRET.Length);
            Array.Copy(header, 0, b, SECRET.Length, header.Length);
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(b, 0, b.Length);
            string result = BitConverter.ToString(hash);
            sig = result.Replace("-", string.Empty);
            if (m_unique.Contains(sig)) {
                Log.Warning("Report duplicated msg, hash:" + sig + ", url type:" + m_urlType);
                return false;
            }
            m_unique.Add(sig);
            return true;
        }
    }
}
