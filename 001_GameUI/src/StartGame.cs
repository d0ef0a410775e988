/*
 * Drives the whole client from one scene object: on Start it initialises logging and the social
 * SDK, looks up the scene cameras by name and sets up their layers, and on the first Update it
 * builds the game state machine and asks the social layer for startup information. When that
 * information arrives, the code either creates the network connection or, in local-graphics mode,
 * defines a local model and drops straight into a free-hunt location. After that, Update ticks the
 * network, game flow, asset downloaders, sounds, periodic queries and FPS counters every frame,
 * and performs any scheduled full reset last. Crash state is kept in static fields, so it can be
 * read without the instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Model;
using UnityEngine;
using Items;
using LHNetwork;
using Locations;
using Missions;
using SimpleStateMachine;
using SocialConnection;
using GameStates;
using Sounds;
using BasicTypes;
using PeriodicJobs;
using PlayerProfile;
using Gifts;
using GameInput;
using InvasiveNotifications;
using LocalGame.LocalModel;

public class StartGame : MonoBehaviour
{
	/// <summary>
	/// The kinds of fatal error recorded by crash().
	/// </summary>
	public enum CrashType
	{
		SERVER_ERROR,
		CONNECTION_TIMEOUT,
		CONNECTION_BROKEN,
		ASSET_DOWNLOADER_FAILED,
		GAME_MODEL_DOWNLOAD_FAILED,
		FACEBOOK_ACCESS_TOKEN_TO_SESSION_ID_CONVERSION_FAILED,
		INVALID_PLUGIN_URL,
		APP_ID_NOT_FOUND,
		ROOT_URL_NOT_FOUND,
        SERVER_HOST_NOT_FOUND,
        SERVER_PORT_NOT_FOUND,
		TEST_CRASH,
		CUSTOM_UI_TO_SESSION_ID_CONVERSION_FAILED,
		MINIMAL_APK_VERSION_QUERY_FAILED
	}
	
	/// <summary>
	/// Set from the constructor, so Get returns the most recently constructed instance.
	/// </summary>
	private static StartGame m_singleton = null;

	/// <summary>
	/// True when the scene contains a "Start Local Game" object; the server is then disabled for
	/// the whole session.
	/// </summary>
	private bool m_localGfx = false;
	private bool m_disableServer = false;
	private static bool m_crashed = false;
	private static CrashType m_crashType;
	private static string m_crashMessage;

	/// <summary>
	/// The setter stores the flag but never reads it.
	/// </summary>
	private bool m_playerPermissionToReconnect = false;
	/// <summary>
	/// Set by the connection when a query times out while the network is still reachable.
	/// </summary>
	public bool reconnecting = false;

    public static float pingExpireTs;
    public bool playerPermissionToReconnect
	{
		set
		{
			m_playerPermissionToReconnect = value;
			
			if (m_playerPermissionToReconnect)
			{

			}
		}
	}
    public GABehaviour googleAnalyticsBehaviour;
	
	private GameFlow m_gameFlow;
	private NetworkWatchdog m_watchdog;
    private GameObject m_cameraParent;
    private Camera m_mainCamera;
    private Camera m_underAnimalsCamera;
    private Camera m_equipCamera;
    private Camera m_ammoCamera;
    private Camera m_uiCamera;
    /// <summary>
    /// The culling mask used for the main camera outside x-ray mode; it is computed in Start.
    /// </summary>
    private int m_layersWithoutPlayerOnTop;
    public bool localGfx { get { return m_localGfx; } }
    public bool disableServer { get { return m_disableServer; } }
    /// <summary>
    /// Null means no camera mode has been applied yet, which forces the first
    /// updateCameraDepthsAndCullingMasks call to apply its mode.
    /// </summary>
    private bool? m_appliedXRayOn = null;
    private Shader m_shaderXRayBackground;
    private Shader m_shaderXRayAnimal;
    public static bool setScreenshotBg = false;
	
	/// <summary>
	/// Unity constructs the component itself, so the singleton exists before Start runs.
	/// </summary>
	public StartGame()
	{
		m_singleton = this;
	}

	public static StartGame Get
	{
		get 
		{
			return m_singleton;
		}
	}

	static public bool crashed
	{
		get
		{
			return m_crashed;
		}
	}
	
	static public CrashType crashType
	{
		get
		{
			return m_crashType;
		}
	}
	
	static public string crashMessage
	{
		get
		{
			return m_crashMessage;
		}
	}
	
	/// <summary>
	/// The crash type and message are recorded before anything else, so crashed and crashMessage
	/// are already set when the exception propagates; with raiseException false the message is only
	/// logged and execution continues.
	/// </summary>
	static public void crash(CrashType crashType, string s, bool raiseException = true)
	{
		m_crashed = true;
		m_crashType = crashType;
		m_crashMessage = s;
		if (raiseException)
		{
			throw new Exception(s);			
		}
		else
		{
			Log.Error(s);
		}
	}
	
	void Start()
	{
        // The logger hooks the engine's log when it is made: from here on errors are reported and
        // a crash shows its window.
        LoggerComponent logger = LoggerComponent.Get;
        // The social SDK is initialised here, one frame before startGame requests startup
        // information.
        initFB();

		Application.ExternalCall("unitySendInitReport", "app-starts-initial-load");

        // GameObject.Find returns null when the object is absent, so the mode is decided purely by
        // whether the scene contains an object with this name.
        m_localGfx = GameObject.Find("Start Local Game") != null;
        m_disableServer = m_localGfx;

        // Each camera is looked up by its exact child name under "Camera Parent", so renaming any
        // of them in the scene breaks this lookup.
        m_cameraParent = GameObject.Find("Camera Parent");
        m_equipCamera = m_cameraParent.FindInChildren("Equip Camera").GetComponent<Camera>();
        m_underAnimalsCamera = m_cameraParent.FindInChildren("Under Animals Camera").GetComponent<Camera>();
        // The blur on the under-animals camera is switched off here, and only if that component
        // exists.
        BlurEffectSelective underAnimalsCameraBlur = m_underAnimalsCamera.GetComponent<BlurEffectSelective>();
        if (underAnimalsCameraBlur != null)
        {
            underAnimalsCameraBlur.enabled = false;
        }

        m_mainCamera = m_cameraParent.FindInChildren("Main Camera").GetComponent<Camera>();
        m_ammoCamera = m_cameraParent.FindInChildren("Ammo Camera").GetComponent<Camera>();
        m_uiCamera = m_cameraParent.FindInChildren("UI Camera").GetComponent<Camera>();
        // int.MaxValue already leaves bit 31 clear, and the AND also clears the player-on-top bit;
        // for example, if that layer were 8, the mask would be 0x7FFFFEFF, so layer 8 and layer 31
        // are both left out.
        m_layersWithoutPlayerOnTop = int.MaxValue & ~(1 << PhysicsUtils.layerPlayerOnTop);
        // With no argument this applies the normal, non-x-ray setup, because m_appliedXRayOn is
        // still null.
        updateCameraDepthsAndCullingMasks();

        m_mainCamera.GetComponent<Player>().initialize();
        requestKeyEvents();
    }

	/// <summary>
	/// Called lazily from Update while m_gameFlow is null, and it always returns true. The state
	/// machine is built before subscribing to startup info, because onStartupInfo may call
	/// popAndEnterLocationDirectly, and that needs m_gameFlow.
	/// </summary>
	private bool startGame()
	{
		HttpMessenger.reset();
        initializeShaders();
        new ViewDebugWindow();

        m_gameFlow = new GameFlow();
	    bool doClean = false;
		m_gameFlow.setupStateMachine(doClean);
		GameContext.Get.gameStates = m_gameFlow.gameStateMachine;

        SocialApi.Instance.addStartupInfoListener(onStartupInfo);
        SocialApi.Instance.initializeStartupInfo();

        googleAnalyticsBehaviour = GetComponent<GABehaviour>();
        if (null != googleAnalyticsBehaviour)
        {
            googleAnalyticsBehaviour.startSession();
        }

        return true;
	}

    /// <summary>
    /// Chooses the weapon whose Xmlid matches the one configured on StartLocalGame, falling back to
    /// the first Weapon found in dictionary order. A later match overwrites the fallback, because
    /// the match test runs before the null test.
    /// </summary>
    private void initializeGameWithoutServer()
    {
        LocalModel.define();
        Weapon weapon = null;
        foreach (var item in Item.Dictionary.Values)
        {
            if (item is Weapon)
            {
                if (item.Xmlid == StartLocalGame.Get.WeaponXmlid)
                {
                    weapon = item as Weapon;
                }

                if (weapon == null)
                {
                    weapon = item as Weapon;
                }
            }
        }

        Log.Info("Found weapon for local game: " + weapon.Xmlid);
        // This location is used only when there is no StartLocalGame instance.
        string locationXmlId = "location.na02";
        if (StartLocalGame.Get != null)
        {
            locationXmlId = StartLocalGame.Get.LocationXmlid;
        }
        popAndEnterLocationDirectly(Location.findByXMLID(locationXmlId), weapon, weapon.infiniteAmmo);
    }

    [ContextMenu("ad attempt")]
    public void test()
    {
        Network.AskQuery(new ClientConnection.MessageAdAttempt("hud_icon", false));
    }

    /// <summary>
    /// The listener removes itself, so each initializeStartupInfo call is handled once;
    /// performGameReset subscribes again.
    /// </summary>
    private void onStartupInfo(StartupInfo startupInfo)
    {
        SocialApi.Instance.removeStartupInfoListener(onStartupInfo);
        
        GameContext.Get.language = startupInfo.lang;
        
        if (!Get.disableServer)
        {
            // Once the network exists, Update starts ticking both Network.instance and the
            // watchdog created next.
            Network.createNetwork(startupInfo);
            m_watchdog = new NetworkWatchdog();
            ProfileManager.Instance.requestSocialFriends();
        }
        else
        {
            UnityEngine.Debug.Log("onStartupInfo.Working without server!");
            initializeGameWithoutServer();
        }
    }

	/// <summary>
	/// Stops the state machine until performGameReset sets m_enabled back to true.
	/// </summary>
	public void haltGameFlow()
	{
		m_gameFlow.gameStateMachine.m_enabled = false;	
	}
	
	/// <summary>
	/// Pops the current state, then pushes LoadMiniGame as a free-hunt session with the given
	/// location, weapon and ammo.
	/// </summary>
	private void popAndEnterLocationDirectly(Location location, Weapon weapon, Ammo ammo)
	{
		m_gameFlow.gameStateMachine.dispatchPermanentTransition(null, StateMachine.ECommandMode.POP, null);
		m_gameFlow.gameStateMachine.dispatchPermanentTransition(typeof(LoadMiniGame), StateMachine.ECommandMode.PUSH, 
		                                                      new LoadMiniGame.CustomStartParameters(location, ClientConnection.EnumTypes.GameMode.FREEHUNT, weapon, ammo, null, -1) { taskSource = ClientConnection.EnumTypes.ETaskSource.FREEHUNT });
	}
	
	public void enterBulletTime(Task task)
	{
		m_gameFlow.gameStateMachine.dispatchPermanentTransition(typeof(DisplayBulletTime), StateMachine.ECommandMode.PUSH, new StartParameterDisplayBulletTime
		                                                      { 
			fhTask = task 
		});
	}

    public GameObject CameraParent { get { return m_cameraParent; } }
    public Camera MainCamera { get { return m_mainCamera; } }
    public Camera underAnimalsCamera { get { return m_underAnimalsCamera; } }
    public Camera EquipCamera { get { return m_equipCamera; } }
    public Camera AmmoCamera { get { return m_ammoCamera; } }
    public Camera UICamera { get { return m_uiCamera; } }
    /// <summary>
    /// Touches only the main, under-animals and equip cameras; the ammo and UI cameras are left as
    /// they are.
    /// </summary>
    public bool camerasEnabled
    {
        set
        {
            MainCamera.enabled = value;
            underAnimalsCamera.enabled = value;
            EquipCamera.enabled = value;
        }
    }

    public bool camerasActive
    {
        set
        {
            MainCamera.gameObject.SetActive(value);
            // The under-animals camera is activated only when x-ray mode has actually been
            // applied, which matches what updateCameraDepthsAndCullingMasks does.
            underAnimalsCamera.gameObject.SetActive(value && m_appliedXRayOn.HasValue && m_appliedXRayOn.Value);
            EquipCamera.gameObject.SetActive(value);
            AmmoCamera.gameObject.SetActive(value);
        }
    }

    [ContextMenu("Simulate crash")]
    public void simulateCrash()
    {
        StartGame.m_crashed = true;
        throw new System.Exception();
    }
    
    [ContextMenu("Change name")]
    public void setNameWnd()
    {
        m_gameFlow.gameStateMachine.dispatchTransition(typeof(StateDisplayChooseName), StateMachine.ECommandMode.PUSH, null, false);
    }

    /// <summary>
    /// Does nothing unless the mode differs from the last one applied. X-ray mode makes the main
    /// camera render only the animal layer with the x-ray replacement shader; normal mode restores
    /// the skybox, the mask without the player-on-top layer, and the default shaders.
    /// </summary>
    public void updateCameraDepthsAndCullingMasks(bool xRayOn = false)
    {
        if (!m_appliedXRayOn.HasValue || m_appliedXRayOn.Value != xRayOn)
        {
            m_appliedXRayOn = xRayOn;
            underAnimalsCamera.gameObject.SetActive(xRayOn);

            if (xRayOn)
            {
                MainCamera.cullingMask = 1 << PhysicsUtils.layerAnimal;
                // m_shaderXRayAnimal is assigned only by initializeShaders, which runs from
                // startGame on the first Update.
                MainCamera.SetReplacementShader(m_shaderXRayAnimal, "RenderType");
            }
            else
            {
                MainCamera.clearFlags = CameraClearFlags.Skybox;
                MainCamera.cullingMask = m_layersWithoutPlayerOnTop;
                MainCamera.ResetReplacementShader();
            }
        }
    }

    private void initializeShaders()
    {
        m_shaderXRayBackground = Shader.Find("Lets Hunt/XRayBackground");
        m_shaderXRayAnimal = Shader.Find("Lets Hunt/XRayAnimal");
    }

    /// <summary>
    /// The first frame builds the game flow. After that, each frame ticks the network before the
    /// game flow, and runs any scheduled reset last, after every subsystem has been updated for
    /// that frame.
    /// </summary>
    void Update()
    {
        if (null == m_gameFlow)
        {
            if (!startGame())
                return;
        }

        if (Network.instance != null)
        {
            Network.instance.update();
            m_watchdog.update();
        }

        // While a screenshot is pending, the game flow is not updated, and a coroutine captures
        // the frame.
        if (setScreenshotBg)
        {
            StartCoroutine(setPrintScreen());
        }
        else
        {
            m_gameFlow.update();
        }
        updateAssetDownloaders();
        SoundsManager.Get.update();
        updatePeriodicQueries();
        if (GameContext.Get.debugFPS != null)
            GameContext.Get.debugFPS.update();
        if (GameContext.Get.miniFPS != null)
            GameContext.Get.miniFPS.update();
        if (GameContext.Get.notificationManager != null)
            GameContext.Get.notificationManager.update();

        if (m_doReset)
        {
            m_doReset = false;
            performGameReset();
        }
    }

    /// <summary>
    /// Waiting for the end of the frame lets the capture include the fully rendered frame; the flag
    /// is cleared afterwards, which resumes game-flow updates.
    /// </summary>
    public IEnumerator setPrintScreen()
    {
        yield return new WaitForEndOfFrame();
        ViewStateScreenshot.Get.takeNow();
        setScreenshotBg = false;
    }

    private void updateAssetDownloaders()
    {
        BundlesManager.Get.update();
        TexturesManager.Get.update();
        SpritesManager.Get.update();
    }
    
    /// <summary>
    /// Ticks the HTTP messenger, the periodic refresh jobs, the duel manager, and the batched
    /// profile requests, in that order, once per frame.
    /// </summary>
    private void updatePeriodicQueries()
    {
        HttpMessenger.Get.update();
        GameContext.Get.goldpacksModel.update();
        RefreshEnergyFromServer.Get.update();
        GoogleAnalyticsStillPlaying.Get.update();
        RefreshGoldFromServer.Get.update();
        GameContext.Get.duelManager.update();
        ProfileManager.Instance.FlushRequest();
    }

    public void requestKeyEvents()
    {

    }
    
	public void loseFocus()
	{
		LetsHuntGUI.fullScreen = false;
		LetsHuntGUI.Get.lostFocus();
	}
	
    void OnApplicationFocus(bool paused)
    {
        if (paused)
        {

        }
    }

    private void initFB()
    {
        FacebookWrapper.get().initFB();
    }

    /// <summary>
    /// Set by reset() and consumed at the end of the next Update, so the teardown never runs while
    /// a subsystem is partway through its update.
    /// </summary>
    private bool m_doReset = false;

    public void reset()
    {
        Debug.Log("+++++++++++ scheduled reset +++++++++++");
        m_doReset = true;
    }

    /// <summary>
    /// Restarts the flow and releases the periodic jobs before the network and shared contexts are
    /// disposed. It then repeats the startup-info request made by startGame, so onStartupInfo
    /// rebuilds the connection, and re-enables the state machine last.
    /// </summary>
    private void performGameReset()
    {
        Debug.Log("----------------  performing game reset -------------------");
        m_gameFlow.restartGameFlow();
        RefreshEnergyFromServer.Get.release();
        GoogleAnalyticsStillPlaying.Get.release();
        RefreshGoldFromServer.Get.release();

        HttpMessenger.reset ();
        
        Network.disposeNetwork();
        InvasiveNotificationsQueue.Get.dispose();
        GameContext.Get.dispose();
        PlayerInfo.dispose();
        PlayerInfo.Get.mapNavigation.automaticallyGoToFurthest = true;
        SocialApi.disposeInstance();
        SocialApi.Instance.addStartupInfoListener(onStartupInfo);
        SocialApi.Instance.initializeStartupInfo();
        
        m_gameFlow.gameStateMachine.m_enabled = true;
    }
}
