/*
 * Local implementation of SocialApi, which SocialApi.Instance creates when the server is disabled.
 * Startup info comes from a fixed JSON string, profile lookups are answered at once with generated
 * names and a fixed avatar, and payment and page refresh only write to the log. It reports no
 * player-service sign-in support, and the player-service and user-interaction members throw
 * NotSupportedException, so callers check isSupportingSignInToPlayerService and
 * requiresInteractionWithUser first.
 */
using System.Collections.Generic;

namespace SocialConnection.LocalMockup
{
	public class SocialApiLocalMockup : SocialApi
	{
        public const string TEST_AVATAR = "http://localhost/letshunt/avatar.jpg";

        public const string DEFAULT_HUNTDEV = "android";
        public const string DEFAULT_HUNTDEV_PROTOCOL = "http:";
        /// <summary>
        /// Built from the two constants above; the startup JSON below writes out its own URLs and
        /// does not use this value.
        /// </summary>
        public const string DEFAULT_HUNTDEV_WWW = DEFAULT_HUNTDEV_PROTOCOL + "//huntdev-" + DEFAULT_HUNTDEV + ".devs.example/";

		/// <summary>
		/// Parsed by StartupInfo. serverAddr holds exactly one colon, as splitHostPort requires,
		/// which gives host unused-java-server-domain and port 123; portalName nk maps to
		/// PortalName.NK.
		/// </summary>
		public const string DEFAULT_STARTUP_INFO =
@"{""player"":{""id"":""666"",""name"":""Test Hunter"",""photoURL"":""http://localhost/letshunt/avatar.jpg"",""lang"":""pl"",""sex"":""male"",""country"":null,""email"":null},""sessionId"":""fake-session-not-checked-by-anything"",""staticRoot"":""http://huntdev-android.devs.example/sns/client/"",""gameModel"":null,""serverAddr"":""unused-java-server-domain:123"",""paymentGateway"":""http://huntdev-android.devs.example/payment"",""crashReportUrl"":null,""exReportUrl"":""http://huntdev-android.devs.example/report/exception"",""pingInterval"":""60"",""reportInterval"":""30"",""goldpacks"":""http://huntdev-android.devs.example/payments"",""choosegoldpack"":""http://huntdev-android.devs.example/payments/init"",""portalName"":""nk"",""modelResponse"":""http://huntdev-android.devs.example/modelResponse/get"",""webSocketServerUri"":""ws://not-existing-server/websocket"",""windowWidth"":""950"",""windowHeight"":""740""}";

		public SocialApiLocalMockup()
		{

		}
		
		public override void initializeStartupInfo()
		{
			// Runs synchronously, so listeners added earlier are called before this returns, and
			// listeners added later get the stored info immediately.
			startupInfoChanged(new StartupInfo(DEFAULT_STARTUP_INFO));
			
		}
		
		/// <summary>
		/// Answers synchronously with one PORTAL-typed profile per requested id, in order, named
		/// "LocalPID " plus the id; an empty id list gives an empty answer. Because every id comes
		/// back, getPeopleInfo finds a callback for each one.
		/// </summary>
		public override void getPeopleInfoList( List<string> ids, OnPeopleResponse callback)
		{
			List<SocialProfile> profiles = new List<SocialProfile>();
			foreach(string id in ids)
			{
				profiles.Add(new SocialProfile()
				             {
					id = id,
					typeOfId = SocialProfile.EIDType.PORTAL,
					Name = "LocalPID " + id,
                    PicturePath = TEST_AVATAR
				});
			}
			callback(profiles);
		}
		
		public override void initPayment(string paymentStructure)
		{
			Log.Info("InitPayment paymentStructure: " + paymentStructure);
		}
		
		public override void refreshPage()
		{
			UnityEngine.Debug.Log("Trying to refresh page...");
		}

        /// <summary>
        /// False tells callers that the player-service members below are not available here.
        /// </summary>
        public override bool isSupportingSignInToPlayerService()
        {
            return false;
        }

        public override bool isSignedInToPlayerService()
        {
            throw new System.NotSupportedException();
        }

        public override void signOutFromPlayerService(OnQueryToPlayerService listener)
        {
            throw new System.NotSupportedException();
        }

        public override void tryToSignInToPlayerService(OnQueryToPlayerService listener)
        {
            throw new System.NotSupportedException();
        }

        public override string getPlayerServiceLoginText()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Nothing to release; SocialApi.disposeInstance calls this before dropping the instance.
        /// </summary>
        protected override void dispose()
        {
        }

        public override bool requiresInteractionWithUser()
        {
            return false;
        }

        public override void performInteractionWithUser()
        {
            throw new System.NotSupportedException();
        }

        public override void restartAndLogWithCredentialsQuietly()
        {
            throw new System.NotSupportedException();
        }
    }
}
