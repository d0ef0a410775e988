/*
 * Sends an exception's name, message and stack trace through the shared Reporter pipeline, adding
 * the player id and session number from Network when the report is serialized.
 */
namespace Reports
{
    public class ExceptionReportData : IReportData {
        public string name, msg, stacktrace;
    }

    class ExceptionReporter : Reporter<ExceptionReportData>
    {
        /// <summary>
        /// Created lazily on first access to instance. The base constructor then subscribes it to
        /// startup info, which supplies its URL.
        /// </summary>
        static ExceptionReporter m_instance;

        private ExceptionReporter() : base(LHNetwork.UrlType.EXCEPTION_REPORT) { }

        public static ExceptionReporter instance {
            get {
                if (m_instance != null) {
                    return m_instance;
                }
                m_instance = new ExceptionReporter();
                return m_instance;
            }
        }

        /// <summary>
        /// Serializes a ClientConnection.ExceptionReport; Reporter then base64-encodes and signs
        /// the returned bytes.
        /// </summary>
        protected override byte[] buildReport(ExceptionReportData data)
        {
            return ClientConnection.Serialization.Serialize(new ClientConnection.ExceptionReport {
                playerId = Network.instance.playerId, 
                sessionNo = Network.instance.sessionNo,
                name = data.name,
                msg = data.msg,
                stacktrace = data.stacktrace
            });
        }
    }
}
