/*
 * Holds the player's game settings and turns changes into local effects and server updates. A
 * property setter writes into the shared Model.Settings store. Only when the value actually
 * changes does it raise a per-area apply flag plus the replication flag. update then sends one
 * replication request, and applySettings pushes each flagged area to Unity, the sound manager, the
 * active location and the HUD, clearing the flags. fromServer marks every area for re-application
 * without calling replicateOnServer.
 */
using System.Collections.Generic;
using UnityEngine;
using GameInput;
using Gui;
using Sounds;
using Locations;

namespace GameSettings {
    public class GameSettingsManager
    {
        /// <summary>
        /// The instance is created and filled with defaults in one step, so callers never see a
        /// manager whose m_settings is null.
        /// </summary>
        public static GameSettingsManager Get{
			get { 
				if (m_instance==null) {
					m_instance = new GameSettingsManager();
					m_instance.initializeDefaultSettings();
				}
				return m_instance;
			}
			}
		private static GameSettingsManager m_instance;
        /// <summary>
        /// Properties index its dictionaries by key, and a missing key throws;
        /// initializeDefaultSettings writes every key used here.
        /// </summary>
        public Model.Settings m_settings;
        //true if changed from inside, and then need to update the server, which in turn later updates us
        private bool m_replicateOnServer;
        /// <summary>
        /// Dirty flags, one per area of settings; applySettings clears each one when it acts on it.
        /// </summary>
        private bool m_applyQuality;
        private bool m_applyResolution;
        private bool m_applyMusic;
        private bool m_applySound;
        private bool m_applyVolume;
        private bool m_applyFpsNoLimit;
        private bool m_applyGameSettingsHintState;
        private bool m_applyGameHudOrientation;

        //shadows and AA are handled by unity quality settings
        public const EGraphicsQuality QUALITY_FOR_VIGNETTING = EGraphicsQuality.AVERAGE;
        public const EGraphicsQuality QUALITY_FOR_SUN_SHAFTS = EGraphicsQuality.AVERAGE;
        public const EGraphicsQuality QUALITY_FOR_COLOR_CORRECTION = EGraphicsQuality.AVERAGE;
        public const EGraphicsQuality DEFAULT_QUALITY = EGraphicsQuality.FASTEST;

        /// <summary>
        /// Terrain heightmap pixel error per quality. Unity draws terrain more precisely at lower
        /// values, so NICEST (4) is the finest and FASTEST (140) the coarsest.
        /// </summary>
        private Dictionary<EGraphicsQuality, int> pixelErrorDictionary = new Dictionary<EGraphicsQuality, int>{
            {EGraphicsQuality.NICEST, 4},
            {EGraphicsQuality.AVERAGE, 20},
            {EGraphicsQuality.FASTEST, 140}
        };

        /// <summary>
        /// When false, updatePixelError uses the FASTEST value whatever the current quality.
        /// </summary>
        public bool pixelErrorSwitch= true;

        public GameSettingsManager() {
            m_replicateOnServer = false;
        }

        public void fromServer(ClientConnection.Settings settings) {
            // The received settings are decoded into a throwaway Settings and compared with the
            // current ones, so receiving the values already held changes nothing and flags
            // nothing.
            Model.Settings settings_int = new Model.Settings(null);
            settings_int.fromServer(settings);
            if (!settings_int.Equals(m_settings)) {
                //set all to true, but not replicateOnServer
                m_settings.fromServer(settings);
                // Snaps the stored resolution to one getClosestPossible returns, going through the
                // property setter.
                preferredResolution = ScreenResolutions.get.getClosestPossible(preferredResolution);
                // Every area is flagged because the comparison only says that something differs,
                // not which setting.
                m_applyQuality = true;
                m_applyResolution = true;
                m_applyMusic = true;
                m_applySound = true;
                m_applyVolume = true;
                m_applyFpsNoLimit = true;
                m_applyGameSettingsHintState = true;
                m_applyGameHudOrientation = true;
            }
        }

		public EGraphicsQuality quality {
			get {
                return (EGraphicsQuality)m_settings.getInt("graphicsQuality");
			}
			set { 
                // Compares as int, so assigning the current level raises no flag; the key must
                // already exist.
                if ((int)value != m_settings.m_intSettings["graphicsQuality"]) {
                    m_settings.m_intSettings["graphicsQuality"] = (int)value;
                    m_applyQuality = true;
                    m_replicateOnServer = true;
				}
			}
		}
        /// <summary>
        /// Picks one of three values by current quality; for example qualityValue(5000,
        /// int.MaxValue, int.MaxValue) gives 5000 at FASTEST. Any other quality value throws.
        /// </summary>
        private T qualityValue<T>(T f0, T f1, T f2) {
            switch (quality) {
                case EGraphicsQuality.FASTEST:
                    return f0;
                case EGraphicsQuality.AVERAGE:
                    return f1;
                case EGraphicsQuality.NICEST:
                    return f2;
                default:
                    throw new System.Exception("Invalid quality level "+quality);

            }
        }

        /// <summary>
        /// Handles each flagged area in a fixed order. Sound comes before volume so that a sound
        /// change with sound on also sets the volume and clears the separate volume flag.
        /// </summary>
        private void applySettings() {
            if (m_applyResolution) {
                m_applyResolution = false;
                Vector2Int resolution = preferredResolution;
                // Snapped again because the stored preference, whether local or from the server,
                // may not be a supported resolution.
                resolution = ScreenResolutions.get.getClosestPossible(resolution);
                if (LetsHuntGUI.fullScreen) {
                    ScreenResolutions.get.current = resolution;
                }
                //if windowed, the resolution will be applied when switching to fullscreen, since the exclusive fullscreen with closest to window res will be used
            }
            
            if (m_applyMusic) {
                m_applyMusic = false;
                //unfortunately this cannot be done at start (calls async methods). 
                //but works because local player is null at start, and because this script finishes running before StartGame runs (start chains calls)
                if (music) {
                    SoundsManager.Get.musicActive = true;
                }
                else {
                    SoundsManager.Get.musicActive = false;
                }
            }
            // With sound off the sound manager volume becomes 0 while the stored volume is kept,
            // so turning sound back on restores it.
            if (m_applySound) {
                m_applySound = false;
                if (sound) {
                    SoundsManager.Get.gameSettingsVolume = volume;
                    m_applyVolume = false;
                }
                else {
                    SoundsManager.Get.gameSettingsVolume = 0.0f;
                }
            }
            if (m_applyFpsNoLimit) {
                m_applyFpsNoLimit = false;
                // fpsNoLimit true caps the frame rate at 60, false at 30.
                if (fpsNoLimit) {
                    Application.targetFrameRate = 60;
                }
                else {
                    Application.targetFrameRate = 30;
                }
            }

            // Volume only reaches the sound manager while sound is on; with sound off it stays
            // stored until sound is enabled again.
            if (m_applyVolume) {
                if (sound) {
                    SoundsManager.Get.gameSettingsVolume = volume;
                }
            }
            //doing local rendering settings magic
            if (m_applyQuality) {
                m_applyQuality = false;
                // Quality maps to Unity quality level indices 0, 1 and 2; the second argument
                // applies expensive changes such as anti-aliasing immediately.
                switch (quality) {
                    case EGraphicsQuality.FASTEST:
                        QualitySettings.SetQualityLevel(0, true);
                        break;
                    case EGraphicsQuality.AVERAGE:
                        QualitySettings.SetQualityLevel(1, true);
                        break;
                    case EGraphicsQuality.NICEST:
                        QualitySettings.SetQualityLevel(2, true);
                        break;
                }
                Log.Info("Quality adjusted to " + quality, Log.ECategory.DEFAULT);
                // FASTEST caps the shader LOD at 5000, and the other levels allow every subshader.
                Shader.globalMaximumLOD = qualityValue(5000, int.MaxValue, int.MaxValue);
                if (ActiveLocation.Get != null && ActiveLocation.Get.locationBehaviour != null) {
                    // An effect stays on only if the location enabled it initially and quality is
                    // not below AVERAGE in the enum's order.
                    ActiveLocation.Get.locationBehaviour.VignettingOn = ActiveLocation.Get.locationBehaviour.vignettingInitiallyOn && !(quality < QUALITY_FOR_VIGNETTING);
                    ActiveLocation.Get.locationBehaviour.ColorCorrectionOn = ActiveLocation.Get.locationBehaviour.colorCorrectionInitiallyOn && !(quality < QUALITY_FOR_COLOR_CORRECTION);
                    ActiveLocation.Get.locationBehaviour.SunShaftsOn = ActiveLocation.Get.locationBehaviour.sunShaftsInitiallyOn && !(quality < QUALITY_FOR_SUN_SHAFTS);
                    ActiveLocation.Get.locationBehaviour.updateCameraEffects();
                }
                // Keeps terrain pixel error in step with the new quality; it does its own null
                // checks for location and terrain.
                updatePixelError();
            }
            if (m_applyGameSettingsHintState) {
                m_applyGameSettingsHintState = false;
                // The options tooltip shows only in the SHOWING state.
                ViewTopBar.showOptionsTooltip = gameSettingsHintState == GameSettingsHintState.SHOWING;
            }
            if (m_applyGameHudOrientation) {
                m_applyGameHudOrientation = false;
                ViewGameHud.userPreferenceHudLeftSided = gameHudOrientationLeft;
            }
            
        }
        /// <summary>
        /// Replication is requested before the local apply. When the server is disabled the flag is
        /// still cleared, so those changes are not sent later.
        /// </summary>
        public void update() {
            if (m_replicateOnServer) {
                m_replicateOnServer = false;
                if (!StartGame.Get.disableServer)
                    replicateOnServer();
            }
            applySettings();
		}
        /// <summary>
        /// Writes every key the properties read. The resolution default of 1366x768 is snapped to
        /// the closest supported one before it is stored.
        /// </summary>
        private void initializeDefaultSettings() {
            m_settings = new Model.Settings(null);
            m_settings.m_floatSettings["volume"] = 1.0f;
            m_settings.m_boolSettings["music"] = true;
			m_settings.m_boolSettings["sound"] = true;
			m_settings.m_boolSettings["fpsNoLimit"] = true;
            m_settings.m_boolSettings["gameHudOrientationLeft"] = true;
            m_settings.m_intSettings["graphicsQuality"] = (int)EGraphicsQuality.FASTEST;
            m_settings.m_intSettings["gameSettingsHintState"] = 0;
            Vector2Int resolution = new Vector2Int(1366, 768);
            resolution = ScreenResolutions.get.getClosestPossible(resolution);
            m_settings.m_intSettings["resolutionX"] = resolution.x;
            m_settings.m_intSettings["resolutionY"] = resolution.y;
            m_settings.m_intSettings["preferredAmmo"] = 0;
        }
        //les public settings pointent vers les settings ci-dessous
        public float volume {
			get {
                return m_settings.getFloat("volume");
			}
			set { 
                if ( m_settings.getFloat("volume") != value) {
                    m_settings.m_floatSettings["volume"] = value;
                    m_applyVolume = true;
                    m_replicateOnServer = true;
                }
			}
		}
		public bool music {
			get {
                return m_settings.m_boolSettings["music"];
			}
			set {
                if ( m_settings.m_boolSettings["music"] != value) {
					m_settings.m_boolSettings["music"] = value;
                    m_applyMusic = true;
                    m_replicateOnServer = true;
				}
			}
        }
        public bool sound {
            get {
                return m_settings.m_boolSettings["sound"];
            }
            set {
                if (m_settings.m_boolSettings["sound"] != value) {
                    m_settings.m_boolSettings["sound"] = value;
                    m_applySound = true;
                    m_replicateOnServer = true;
                }
            }
        }
        public bool fpsNoLimit {
            get {
                return m_settings.m_boolSettings["fpsNoLimit"];
            }
            set {
                if ( m_settings.m_boolSettings["fpsNoLimit"] != value) {
                    m_settings.m_boolSettings["fpsNoLimit"] = value;
                    m_applyFpsNoLimit = true;
                    m_replicateOnServer = true;
                }
            }
        }
        public bool gameHudOrientationLeft {
            get {
                return m_settings.m_boolSettings["gameHudOrientationLeft"];
            }
            set {
                if (m_settings.m_boolSettings["gameHudOrientationLeft"] != value) {
                    m_settings.m_boolSettings["gameHudOrientationLeft"] = value;
                    m_applyGameHudOrientation = true;
                    m_replicateOnServer = true;
                }
            }
        }
        public GameSettingsHintState gameSettingsHintState {
            get {
                return (GameSettingsHintState)m_settings.m_intSettings["gameSettingsHintState"];
            }
            set {
                if ((int)value != m_settings.m_intSettings["gameSettingsHintState"]) {
                    m_settings.m_intSettings["gameSettingsHintState"] = (int)value;
                    m_applyGameSettingsHintState = true;
                    m_replicateOnServer = true;
                }
            }
        }
        public Vector2Int preferredResolution {
            get {
                // Missing keys fall back to the current screen size, which is returned but not
                // stored.
                if (!m_settings.m_intSettings.ContainsKey("resolutionX") || !m_settings.m_intSettings.ContainsKey("resolutionY")) {
                    Log.Warning("resolutionX/Y unset when getting preferredResolution, submit a bug");
                    return new Vector2Int(Screen.width,Screen.height);
                }
                int xx = m_settings.m_intSettings["resolutionX"];
                int yy = m_settings.m_intSettings["resolutionY"];
                return new Vector2Int(xx,yy);
            }
            set {
                if (!m_settings.m_intSettings.ContainsKey("resolutionX") || !m_settings.m_intSettings.ContainsKey("resolutionY")) {
                    Log.Warning("resolutionX/Y unset when setting preferredResolution, submit a bug");
                }
                // A missing key counts as a change, so both values are written and both apply and
                // replication are flagged.
                if (!m_settings.m_intSettings.ContainsKey("resolutionX") || !m_settings.m_intSettings.ContainsKey("resolutionY") ||
                    m_settings.m_intSettings["resolutionX"] != value.x ||
                    m_settings.m_intSettings["resolutionY"] != value.y) {
                    m_settings.m_intSettings["resolutionX"] = value.x;
                    m_settings.m_intSettings["resolutionY"] = value.y;
                    m_applyResolution = true;
                    m_replicateOnServer = true;
                }
            }
        }

        public void replicateOnServer() {
            //if can't update server here i.e. not logged in, then settings will be erased at connection
            Network.AskQuery(new ClientConnection.MessageSetPlayerSettingsRequest());
        }

        public void updatePixelError() {
            // Does nothing unless there is an active location whose terrain object has a Terrain
            // component.
            if(ActiveLocation.Get != null && ActiveLocation.Get.terrain != null && ActiveLocation.Get.terrain.GetComponent<Terrain>() != null){
                Terrain terrain = ActiveLocation.Get.terrain.GetComponent<Terrain>();
                if (pixelErrorSwitch) {
                    terrain.heightmapPixelError = pixelErrorDictionary[quality];
                }
                else {
                    terrain.heightmapPixelError = pixelErrorDictionary[EGraphicsQuality.FASTEST];
                }
                    

            }
        }

        // AMMO
        public int preferredAmmo {
            get {
                return m_settings.getInt("preferredAmmo");
            }
            // There is no apply flag for ammo: a change is only marked for replication.
            set {
                if (m_settings.getInt("preferredAmmo") != value) {
                    m_settings.m_intSettings["preferredAmmo"] = value;
                    m_replicateOnServer = true;
                }
            }
        }

    }
}
