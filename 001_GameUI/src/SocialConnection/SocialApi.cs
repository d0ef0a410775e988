/*
 * Defines the platform-neutral social layer. StartupInfo parses the launch JSON into session
 * settings, URLs, the server address and the player's profile; SocialProfile holds one person's
 * portal data; and the abstract SocialApi is what each platform implements. SocialApi.Instance
 * creates the local implementation when the server is disabled and the Android one otherwise, and
 * disposeInstance lets the next access build a fresh one. Implementations call startupInfoChanged
 * once startup data is known; it stores the info and notifies listeners, and
 * addStartupInfoListener replays the stored info to late subscribers. getPeopleInfo turns a batch
 * of id-to-callback pairs into one list request.
 */
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using GameSettings;
using LHNetwork;
using Model;
using SimpleGraphics;
using System;
using System.Collections.Generic;

namespace SocialConnection
{
	public class StartupInfo
	{
		public string sessionId;
		public int reportInterval;
		public Dictionary<UrlType, string> urls = new Dictionary<UrlType, string>();
		public PortalName portal;
		public string serverHost;
		public int serverPort;
		public string lang;
		public string staticRoot;
		public int pingInterval;
		public string gameTitle;
		public string gameUrl;
		public SocialProfile playerSocialProfile;
		public string imagesRoot;
        public string webSocketServerUri;
        public int initialWindowWidth;
        public int initialWindowHeight;
        public bool friendsSupported;
        public bool socialShareSupported;
        public bool showUID;

        public StartupInfo( string json )
		{
			Log.Info("startup info received", Log.ECategory.DEFAULT);
			// The raw JSON goes to the logger before parsing, so it is recorded even if parsing
			// throws.
			LoggerComponent.Get.StartupInfo = json;
			
            SimpleJSON.JSONNode root = SimpleJSON.JSONNode.Parse( json );

            this.sessionId = (string)root["sessionId"];
            this.reportInterval = root["reportInterval"].AsInt;

            this.lang = (string)root["player"]["lang"];
			
            this.urls.Add( UrlType.EXCEPTION_REPORT, (string)root["exReportUrl"] );
            this.urls.Add( UrlType.GOLDPACKS , (string) root["goldpacks"]);
            this.urls.Add( UrlType.INIT_TRANSACTION , (string) root["choosegoldpack"]);
            this.urls.Add( UrlType.FINISH_TRANSACTION , (string) root["receipt"]);
            this.urls.Add( UrlType.FINISH_TRANSACTION_IOS , (string) root["receiptApple"]);
            this.urls.Add( UrlType.MODEL_RESPONSE , (string) root["modelResponse"]);
            this.urls.Add( UrlType.MINIMAL_APK_VERSION , (string) root["minimalApkVersion"]);

			this.portal = this.mapPortalName( (string)root["portalName"]);
			this.staticRoot = (string)root["staticRoot"];
			this.imagesRoot = (string)root["imagesRoot"];
			this.pingInterval = root["pingInterval"].AsInt;

			// serverAddr must hold exactly one colon or the constructor throws; "host:123" gives
			// host "host" and port 123.
			splitHostPort( (string)root["serverAddr"], out this.serverHost, out this.serverPort );
            this.webSocketServerUri = (string)root["webSocketServerUri"];

			this.initialWindowWidth = root["initialWindowWidth"].AsInt;
			this.initialWindowHeight = root["initialWindowHeight"].AsInt;

			// Each flag is true only for the number 1; any other number gives false.
			this.friendsSupported = ( root["friendsSupported"].AsInt == 1 ) ? true : false;
			this.socialShareSupported = ( root["socialShareSupported"].AsInt == 1 ) ? true : false;
			this.showUID = ( root["showUID"].AsInt == 1 ) ? true : false;

			// Gender defaults to OTHER and is parsed only when the player's sex field is
			// non-empty.
			ClientConnection.EnumTypes.PlayerGender playerGender = ClientConnection.EnumTypes.PlayerGender.OTHER;

			if ( !string.IsNullOrEmpty((string)root["player"]["sex"]) )
			{
				playerGender = playerGender.fromString((string)root["player"]["sex"]);
			}

			this.playerSocialProfile = new SocialProfile()
			{
				id = (string)root["player"]["id"],
				Name = (string)root["player"]["name"],
				PicturePath = (string)root["player"]["photoURL"],
				Email = (string)root["player"]["email"],
				Gender = playerGender
			};

            // The player's own profile is cached at once, so ProfileManager answers lookups for
            // this id without a fetch.
            ProfileManager.Instance.CacheSocialProfile( this.playerSocialProfile );
		}

		public StartupInfo()
		{

		}

		/// <summary>
		/// An unparsable port is not reported: TryParse leaves port at 0, so "host:abc" gives port
		/// 0, while "host:80:1" throws.
		/// </summary>
		private static void splitHostPort( string hostPort, out string host, out int port )
		{
			string[] components = hostPort.Split( ':' );
			if( components.Length != 2 )
				throw new Exception( "Invalid host:port string " + hostPort );

			host = components[0];
			int.TryParse( components[1], out port );
		}

		/// <summary>
		/// Unknown names fall back to NK, and kongregate shares ARMOR: "kongregate" gives ARMOR,
		/// and "xyz" gives NK.
		/// </summary>
		private PortalName mapPortalName( string name )
		{
			switch( name )
			{
                case "fb":
                    return PortalName.FB;
                case "standalone":
                    return PortalName.STANDALONE;
                case "odno":
                    return PortalName.ODNO;
                case "vk":
                    return PortalName.VK;
                case "armor":
                case "kongregate":
                    return PortalName.ARMOR;
                case "nk":
                default:
                    return PortalName.NK;
			}
		}
	}
	
	public class SocialProfile : BasicTypes.IDeepCloneable, BasicTypes.IDeepCloneable<SocialProfile>
	{
		
		public enum EIDType
		{
			PORTAL,
			INVITABLE,
			UNKNOWN
		}
		
		/// <summary>
		/// Hashes on id and typeOfId only. Equals compares both of these, so profiles that Equals
		/// matches share a hash.
		/// </summary>
		public class EqualityComparer : IEqualityComparer<SocialProfile>
		{
			public bool Equals(SocialProfile x, SocialProfile y)
			{
				return x.Equals(y);
			}
			
			public int GetHashCode(SocialProfile x)
			{
				if (x == null) Log.Warning("awruk! x = null");
				if (x.id == null) Log.Warning("awruk! id = null"); 
				return x.id.GetHashCode() ^ x.typeOfId.GetHashCode();
			}
		}
		
		public string id;
		public string password;
		public string Name;
		public EIDType typeOfId = EIDType.UNKNOWN;
		public int level;
		public string PicturePath;
		public EnumTypes.PlayerGender Gender;
		public string Email;
		
		public SocialProfile()
		{
		}
		
		object BasicTypes.IDeepCloneable.DeepClone()
		{
			return DeepClone();
		}
		
		/// <summary>
		/// Copies every field except password, which the copy leaves null. The copied fields are
		/// strings, enums and ints, so a member-wise copy shares nothing mutable.
		/// </summary>
		public SocialProfile DeepClone()
		{
			SocialProfile p = new SocialProfile
			{
				id = this.id,
				typeOfId = this.typeOfId,
				Name = this.Name,
				level = this.level,
				PicturePath = this.PicturePath,
				Gender = this.Gender,
				Email = this.Email
			};
			
			return p;
		}
		
		public override string ToString()
		{
			return this.id + ":" + this.Name + ":" + this.PicturePath + ":" + this.Gender.ToString() + ":" + this.Email;
		}
		
		/// <summary>
		/// Compares every field except level and password; strings are compared by value.
		/// </summary>
		public bool Equals(SocialProfile other)
		{
			return this.id == other.id &&
				this.typeOfId == other.typeOfId &&
					this.Name == other.Name &&
					this.PicturePath == other.PicturePath &&
					other.Gender == this.Gender &&
					other.Email == this.Email;
		}
		
	}
	
	public abstract class SocialApi
	{
        public enum EPlayerServiceResult
        {
            FAILED,
            RESTART_REQUIRED,
            SUCCEED
        }

		private static SocialApi m_instance = null;
		
		/// <summary>
		/// Created on first access and reused until disposeInstance. StartGame.Get.disableServer is
		/// read only at creation, so changing it later has no effect until the instance is
		/// disposed.
		/// </summary>
		public static SocialApi Instance
		{
			get
			{
				if (SocialApi.m_instance == null)
				{
                    if (StartGame.Get.disableServer)
                    {
                        SocialApi.m_instance = new LocalMockup.SocialApiLocalMockup();
                    }
                    else
                    {
                        SocialApi.m_instance = new Android.SocialApiAndroid();
                    }
				}
				
				return SocialApi.m_instance;
			}
		}
		
		/// <summary>
		/// Calls the implementation's dispose and clears the reference, so the next Instance access
		/// builds a new implementation, possibly of the other kind.
		/// </summary>
		public static void disposeInstance()
		{
			if (m_instance != null)
			{
				m_instance.dispose();
				m_instance = null;
			}
		}

		/// <summary>
		/// A listener added after the info arrived is called immediately with it, and every
		/// listener is also called on each later change.
		/// </summary>
		public void addStartupInfoListener(OnStartupInfo callback)
		{
			this.m_onStartupInfo += callback;
			if ( m_startupInfo != null )
			{
				callback(m_startupInfo);
			}
		}

		public void removeStartupInfoListener(OnStartupInfo callback)
		{
			this.m_onStartupInfo -= callback;
		}

		/// <summary>
		/// Stores the info before notifying, so listeners that read startupInfo see the new value.
		/// </summary>
		protected void startupInfoChanged(StartupInfo data)
		{
			m_startupInfo = data;
			if (m_onStartupInfo != null)
			{
				m_onStartupInfo(m_startupInfo);
			}
		}
		
		public StartupInfo startupInfo { 
			get
			{
				return m_startupInfo;
			}
		}

		public bool isPortalFB { get { return m_startupInfo != null && m_startupInfo.portal == PortalName.FB; } }
		public bool isPortalStandalone { get { return m_startupInfo != null && m_startupInfo.portal == PortalName.STANDALONE; } }

		/// <summary>
		/// The page of the game's group on the portal, from the model settings; String.Empty on a
		/// portal that has none.
		/// </summary>
		public string getGroupUrl()
		{
			// Without startup info, NK's group URL is used.
			switch (m_startupInfo != null ? m_startupInfo.portal : PortalName.NK)
			{
				case PortalName.FB:
					return ModelSettings.get.getString("groupUrlFb", String.Empty);
				case PortalName.NK:
					return ModelSettings.get.getString("groupUrlNk", String.Empty);
				case PortalName.STANDALONE:
					return ModelSettings.get.getString("groupUrlBrarimex", String.Empty);
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// The player's friends on the portal. A platform without a friend list answers with an
		/// empty list.
		/// </summary>
		public virtual void getFriends(OnPeopleResponse callback)
		{
			callback(new List<SocialProfile>());
		}

		public abstract void refreshPage();
		public abstract void initializeStartupInfo();
		public abstract void getPeopleInfoList( List<string> ids,  OnPeopleResponse callback );

		/// <summary>
		/// All requested ids go out in one list call, and each returned profile is routed by its id
		/// to the callback stored for it, as ProfileManager.FlushRequest relies on. A requested id
		/// with no returned profile gets no callback.
		/// </summary>
		public void getPeopleInfo( Dictionary<string, OnProfileUpdate> ids2callbacks )
		{
			getPeopleInfoList( new List<string>( ids2callbacks.Keys ), delegate( List<SocialProfile> people )
			                  
					{
						foreach( SocialProfile p in people )
						{
							ids2callbacks[ p.id ]( p );
						}
					});
		}
		
		public abstract void initPayment(string paymentStructure);

		//player service
		public abstract bool isSupportingSignInToPlayerService();
		public abstract bool isSignedInToPlayerService();
		public abstract void tryToSignInToPlayerService(OnQueryToPlayerService listener);
        public abstract void signOutFromPlayerService(OnQueryToPlayerService listener);
        public abstract string getPlayerServiceLoginText();
        //end player service

		protected abstract void dispose();

        public abstract bool requiresInteractionWithUser();
        public abstract void performInteractionWithUser();

        public abstract void restartAndLogWithCredentialsQuietly();
		public delegate void OnSocialShareStatus();
		public delegate void OnStartupInfo( StartupInfo args );
		public delegate void OnProfileUpdate( SocialProfile source );
		public delegate void OnPeopleResponse( List<SocialProfile> people );
		public delegate void OnPeopleCountResponse( int peopleCount );
        public delegate void OnQueryToPlayerService(EPlayerServiceResult result);

		/// <summary>
		/// Null until an implementation calls startupInfoChanged. While it is null, isPortalFB and
		/// isPortalStandalone give false and getGroupUrl treats the portal as NK.
		/// </summary>
		private StartupInfo m_startupInfo;
		/// <summary>
		/// Multicast chain of startup listeners, invoked on every startupInfoChanged.
		/// </summary>
		private OnStartupInfo m_onStartupInfo;
	}
}
