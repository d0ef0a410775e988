using ClientConnection.EnumTypes;
using UnityEngine;

namespace Model
{
    public class ModelSettings : Settings
    {
        private static ModelSettings m_singleton;

        /// <summary>
        /// All defaults live in this constructor, keyed by string. A reader must use the exact key
        /// written here, since the code holds no check for a misspelt key.
        /// </summary>
        private ModelSettings() : base(null)
        {
            m_floatSettings["slowConnectionTimeout"] = 2f; // seconds - max should be < 5s
            m_floatSettings["speedWalk"] = 3.5f; // metres/s
            m_floatSettings["musicHighTensionFadeTime"] = 2f; // How quick the transition from low tension to high tension should be, zero is instantaneous
            m_floatSettings["musicHighTensionFullTime"] = 8f; // How long the high intensity music lasts before transitioning back to calm
            m_floatSettings["fieldOfViewNormal"] = 60f; // field of view default
            // Against the normal 60, a field of view of 10 is a six-fold narrower view.
            m_floatSettings["fieldOfViewSniper"] = 10f; // field of view zoomed
            m_floatSettings["mouseLookSensitivityNormal"] = 2.5f; // mouse look sensitivity default
            m_floatSettings["mouseLookSensitivityZoom"] = 3.0f; // mouse look sensitivity zoomed
            m_floatSettings["creatureSelectDistance"] = 10.0f; // How close animal needs to be to player to target it
            // 30 metres/s of speed change per second: from standstill an animal can reach 15 m/s
            // in half a second.
            m_floatSettings["maxGroundAcceleration"] = 30;      // How fast the animal changed speed on irregular terrain (metres/s)
            m_floatSettings["maxTerrainHeightDifference"] = 4;  // Maximum allowed terrain height difference between two points
            m_floatSettings["scareDistanceNearby"] = 10f;       // Distance at which triggers emergency escape
            m_floatSettings["scareDistanceDeath"] = 50f;        // Distance at which triggers emergency escape to a dead body
            m_floatSettings["shotShakeTime"] = 0.05f;              // How long the player view shake lasts after a shot
            m_floatSettings["shotShakeHeight"] = 5f;            // Viewpoint recoil height, in cm
            // With the values here, back recoil is 5 / 3 ≈ 1.67 cm for 5 cm of height.
            m_floatSettings["shotShakeBackFactor"] = 3f;        // Viewpoint recoil coefficient, "back = height / backFactor"
            // A value is taken within 10 to 50 metres; keep Min no greater than Max.
            m_minMaxSettings["minDistanceToInvalid"] = new MinMax { Min = 10f, Max = 50f }; // Less assaulting distance to hit invalid target (metres)
            m_floatSettings["hitPenetration"] = 0.4f;           // Animal hp penetration when it gets hit
            m_floatSettings["minDistanceToWaypoint"] = 3f;      // Minimal distance from waypoint for the animal to be considered there (metres)
            m_floatSettings["jumpDownTheHoleHeight"] = 1;       // The height from which the animal gets down (metres)
            m_floatSettings["jumpDownTheHoleDuration"] = 2;     // The time for animal's getting down (seconds)
            m_floatSettings["diveUnderWaterDuration"] = 3;     // The time for animal's getting under water (seconds)
            m_floatSettings["hitInfoHeightAboveAnimal"] = 0f;    // Height of hit info above the animal (metres)
            m_floatSettings["hitInfoDuration"] = 12f;                    // Time to make hit info visible (seconds)
            m_floatSettings["distanceToDetectObstaclesRunning"] = 32f;   //Detection obstacles when running(m)
            // Running looks four times as far ahead (32 m) as walking (8 m).
            m_floatSettings["distanceToDetectObstaclesWalk"] = 8f;       //Detection obstacles when walking(m)
            m_floatSettings["speedRotationSkewMultiplier"] = 7f;         // Constant skew to RunningAI
            m_floatSettings["maxSlopeCanClimb"] = 30;   //How steep slope the animal can climb on
            m_floatSettings["maxSlopeAcceptable"] = 30; // What maximum angle of position the animal can safely get to, avoiding falling on THE SLOPE
            m_floatSettings["maxSensibleHeightChange"] = 5; // Max acceptable height change with ray detected ahead (if height change is bigger it will make animal try to find a way back on top the terrain)
            m_boolSettings["mouseLookSmooth"] = false;         // Should MouseLookBehaviour smooth the mouse look angle?
            m_floatSettings["mouseLookSmoothTime"] = 0.0f;   // Smooth time for horizontal mouse view rotation
            // At 1000000 degrees per frame, any real mouse move falls under this threshold, so
            // every move counts as valid with this default.
            m_floatSettings["mouseLookAlwaysValidMove"] = 1000000f;    // Mouse look move speed (degrees/frame) which is always considered valid
            m_boolSettings["mouseLookValidityStrict"] = false; // Consider unvalid move as ignoring (not moving with view) or as ending (animal losing target)
            m_boolSettings["mouseLookMaxSensibleChangeCheckSign"] = false; // When checking for new moves against last ones, check the sign (direction) of move too (default: false, not tested much)
            // 1000000 puts this check out of reach of any real move with this default.
            m_floatSettings["mouseLookMaxSensibleChange"] = 1000000f;  // All moves (for the first X frames after animal touch), in X sequential frames, which result in angle change bigger than that setting, are considered bots and will be rejected
            // With 18 and 28 the delay falls anywhere from 18 to 28 seconds; Max must not be below
            // Min.
            m_floatSettings["detectionStateDelayMin"] = 18f; // Time after which animal will start moving back to the flock in case of detecting unknown stimulus in idle/noticing states. Minimum. Duration uniformly picked from [detectionStateDelayMin, detectionStateDelayMax])
            m_floatSettings["detectionStateDelayMax"] = 28f; // Time after which animal will start moving back to the flock in case of detecting unknown stimulus in idle/noticing states. Maximum. Duration uniformly picked from [detectionStateDelayMin, detectionStateDelayMax])
            m_floatSettings["moveDistanceIntervalSend"] = 1000f; // Interval in metres of accumulated run distance which triggers event to Game Manager to send achievement progress to the server
            m_floatSettings["noticeAnimalDelay"] = 2f; // The interval in seconds between entering the noticing state and hitting the animal
            m_floatSettings["noticeAnimalRepeatDelay"] = 60f; // The interval in seconds between repeating hits to the animal already being in the noticing state
            m_floatSettings["huntingBlingEnterDistance"] = 10f; // The distance threshold for the animal to be considered near view port for hunting apture view hunting bling enter triggering
            m_floatSettings["fieldOfViewChangeTime"] = 0.25f; // How fast the field of view zoom interpolation is
            m_floatSettings["weaponBlurChangeTime"] = 0.5f; // How fast the weapon blur interpolation is
            m_floatSettings["bulletTimeMarginToTarget"] = 2f; // distance margin
            m_floatSettings["bulletTimeSoundPitchChangeTime"] = 0.0332f; // seconds (adagio: 2800 ms, so 0.0332 s for the whole interpolation
            // 0.1 runs the game at one tenth speed, while the sound pitch scale below drops
            // further, to 0.012.
            m_floatSettings["bulletTimeScale"] = 0.1f; // 1 = normal game speed;
            m_floatSettings["bulletTimeSoundPitchScale"] = 0.012f; // 1 = normal game speed;
            m_floatSettings["bulletTimeFinalFreezeTime"] = 0f; // number of seconds to freeze movement after buildup
            m_floatSettings["bulletTimeFinalUnfreezeTime"] = 2f; // number of seconds to restore movement after bodyguards should've arrived
            m_floatSettings["bulletTimeFinalUnfreezeSpeedupTime"] = 0.1f; // number of seconds to interpolate into speedup afterwards
            m_floatSettings["buffSlowTimeScale"] = 0.2f; // the lowest time scale value which will be obtained when it's transitioned to
            m_floatSettings["buffSlowTimeSoundPitchScale"] = 0.5f; // time scale value the background music's pitch is obtained from
            m_floatSettings["buffSlowFadeDuration"] = 0.5f; // lenght of the fade to and back from the full buff effect
            m_floatSettings["buffXRayFadeDuration"] = 0.25f; // lenght of the fade to and back from the full buff effect
            m_floatSettings["animalOutlineWidth10"] = 0.01f; // animal stroke outline width fraction on 10x lens
            m_floatSettings["animalOutlineWidth60"] = 0.01f; // animal stroke outline width fraction on 60x lens
            m_floatSettings["maxRunDistance"] = 1000f; // When animal reach this distance after running it's removed during popupation removal phase
            // Retries every 0.1 s, with the first try no sooner than 0.5 s after location init.
            m_floatSettings["sendProgressInterval"] = 0.1f; // time between attempts to send progress to server
            m_floatSettings["sendProgressTime"] = 0.5f; // time SINCE LOCATION INIT before first attempt to send progress to server

            // Scare reasons
            m_boolSettings["scareReasonEnabledNearby"] = true;
            m_boolSettings["scareReasonEnabledDeath"] = true;
            m_boolSettings["scareReasonEnabledEnemyDetected"] = true;
            m_boolSettings["scareReasonEnabledShotHeard"] = true;
            m_boolSettings["scareReasonEnabledHit"] = true;
            m_boolSettings["scareReasonEnabledBouncedCollider"] = true;

            // Scare delays
            m_minMaxSettings["scareDelay"] = new MinMax { Min = 0f, Max = 0f };
            // Min and Max are both 0, so any delay drawn from these ranges is 0 until overridden.
            m_minMaxSettings["scareDelayAdd"] = new MinMax { Min = 0f, Max = 0f };
            m_minMaxSettings["waitBeforeDetected"] = new MinMax { Min = 1f, Max = 2f };
            m_minMaxSettings["distanceToStopRunningWhenBouncedCollider"] = new MinMax { Min = 2f, Max = 5f }; ;

            // Overlay
            m_floatSettings["numberOfQuestsToShowDuringGameplay"] = 4f;
            m_floatSettings["overlayNotificationDuration"] = 10f; // Time on screen for overlay notification
            m_floatSettings["overlayNotificationFadeOut"] = 0.5f; // Fade-out time for overlay notification
            m_floatSettings["overlayNotificationsMax"] = 4f; // Max number of overlay notifications on screen displayed at once

            // Invasive overlay delays
            m_floatSettings["delayInvasiveNotificationRanking"] = 5f; //  Delay between invasive overlay notifications on ranking
            m_floatSettings["delayInvasiveNotificationMission"] = 5f; // Delay between invasive overlay notifications on mission
            m_floatSettings["delayInvasiveNotificationLevelUp"] = 5f; // Delay between invasive overlay notifications on level up

            // Location detection
            m_floatSettings["delayBetweenShotAndPickup"] = 5f; // Delay between last shot and showing battle over, referenced to dead animal
            m_floatSettings["delayBetweenShotAndFade"] = 2f; // Delay between last and fading shouldInvalidate postprocess to f. ex. slowmotion
            m_floatSettings["animalDestinationRadius"] = 1f; // Animal destination radius
            m_floatSettings["animalDestinationRadiusWalk"] = 1f; // Animal destination radius while walking

            // Lens aiming
            m_floatSettings["lensAimingChangeTime"] = 0.5f;

            // Weapon upgrade
            m_floatSettings["weaponUpgradeChangeTime"] = 0.25f;
            m_floatSettings["weaponUpgradeMoveDistance"] = 3f;

            // Fearless
            foreach (AnimalAI animalAI in System.Enum.GetValues(typeof(AnimalAI)))
                m_floatSettings[$"fearlessLifeTime{animalAI.toXmlSetting()}"] = 0f;

            // Energy
            m_intSettings["energyMax"] = 10;

            // Air Disposal
            m_floatSettings["flyDisposeRadius"] = 300f; // Max distance between a fowl-spawner and its central location

            // FLy parameters
            m_minMaxSettings["flyVerticalAngleFrom"] = new MinMax { Min = -20f, Max = -10f }; // Vertical angle modifier (in [angleFrom, angleTo]) is uniformly picked during spawning fly animal...
            m_minMaxSettings["flyVerticalAngleTo"] = new MinMax { Min = 10f, Max = 20f }; // ... and randomly periodically changed into within [-angleFrom, angleFrom] or [angleFrom, angleTo] (uniformly).
            m_minMaxSettings["flyVerticalAngleChange"] = new MinMax { Min = 7f, Max = 9f }; // Aproximated time period for changing an angle during flying.
            m_minMaxSettings["flyHorizontalAngleRandomize"] = new MinMax { Min = 2f, Max = 6f }; // Aproximated time period for randomizing an angle during flying.
            m_floatSettings["flyDyingFallingSpeedMax"] = 5f; // Falling speed
            m_floatSettings["flyDyingFallingSpeedReachTime"] = 0.75f; // time in secs from Y rotation + Vspd = 0 to Y rotation + Vspd = max
            m_floatSettings["flyDyingFallingOutsideLocationDistance"] = 20f; // When reaching this distance below terrain Y it's considered fallen outside of the location

            // Detection
            m_floatSettings["radiusConsiderInView"] = 5f; // When bustard is this close to view direction it's considered enough to see cloud (depends how fast it moves so that requerement doesn't get too hard to achieve)

            // Spawner
            m_intSettings["spawnerMaxRetries"] = 10;
            m_intSettings["spawnerMaxRetriesGroup"] = 4;

            // Free hunt
            m_floatSettings["freeHuntTaskFreezeSeconds"] = 20f;
            m_floatSettings["freeHuntNewTaskWindowDuration"] = 3f; // Duration of successful new task hit showcased window open state (new task title, animal icon and state change text)

            // Weapon light report interval
            m_intSettings["usageReportInterval"] = 1;
            
            // Weapon choosing weights
            m_intSettings["reqWeaponDamageWeight"] = 1;
            // Damage, range, accuracy, ammo capacity and FOV weigh 1 to 5, so FOV counts five
            // times as much as damage.
            m_intSettings["reqWeaponRangeWeight"] = 2;
            m_intSettings["reqWeaponAccuracyWeight"] = 3;
            m_intSettings["reqWeaponAmmoCapacityWeight"] = 4;
            m_intSettings["reqWeaponFovWeight"] = 5;

            // Promotion switches
            m_boolSettings["abShowRecommendationsWindow"] = true;
            m_boolSettings["showChampionshipInviteWindow"] = true;
            m_boolSettings["screenshotMode"] = false;
            
            m_stringSettings["groupUrlFb"] = "https://www.facebook.com/examplegamepage";
            m_stringSettings["groupUrlNk"] = "http://nk.pl/#grupy/100000";
            m_stringSettings["groupUrlBrarimex"] = "https://www.facebook.com/examplegamepage";
            m_stringSettings["helpUrlBase"] = "http://support.studio.example/hc/[lang]/requests/new";
            
            // Porbability of shotgun to kill (1 hit) 10 = 10% prob to kill
            m_intSettings["shotgunDamageMultiplier"] = 10;

            // Scale of accuracy to be considered as 0 for ui gun upgrade purposes
            m_intSettings["accuracyScaleMax"] = 200;
            
            // AB test switch
            m_boolSettings["abMainThemeMusicOn"] = false;

            m_floatSettings["cupChangeDuration"] = 0.25f;
            m_floatSettings["cupChangeDistance"] = 4.0f;

            m_intSettings["newGiftsGoldPrice"] = 0;

            m_intSettings["miniGameCountdownToEnd"] = 20; //seconds;
        }

        /// <summary>
        /// The instance is built on first access. With the constructor private, this is the only
        /// way to obtain it.
        /// </summary>
        public static ModelSettings get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new ModelSettings();
                }
                return m_singleton;
            }
        }

        /// <summary>
        /// Each subsystem reads its values from these settings. Settings of
        /// TouchToInputMapperBehaviour are applied with the input manager before that manager's own
        /// initialize runs.
        /// </summary>
        public void initializeAll()
        {
            Animals.Animal.initializeSettings();
            FieldOfView.Get.initializeSettings();
            Items.WeaponBlur.Get.initializeSettings();
            Items.BuffBlur.Get.initializeSettings();
            BulletTimeRun.Get.initializeSettings();
            TouchToInputMapperBehaviour.initializeSettings(GameInput.InputManager.instance);
            SoundGlobalPitch.Get.initializeSettings();
            GameInput.InputManager.instance.initialize();
            Log.initializeSettings();
            Locations.ActiveLocation.initializeSettings();
            MouseLookSensitivity.initializeSettings();
            Animals.Spawner.initializeSettings();
            ViewDebugWindow.Get.initializeSettings();
        }
    }
}
