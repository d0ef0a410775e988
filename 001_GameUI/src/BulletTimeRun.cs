/*
 * Runs one shared bullet-time sequence per shot. tryStart picks flight parameters for the equipped
 * weapon and the shot distance, works out where the camera stops short of the target, and enters
 * the first stage. update, called each frame, advances the stages in enum order and pushes the
 * bullet's local pose to the weapon; finishState closes the run. While a run is active, the
 * properties give the camera pose, the bullet pose, and world time and pitch scales that ramp back
 * to normal during UNFREEZE. initializeSettings must run before tryStart, because the margin, the
 * fallback stage times and the default sound come from it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Items.Equipped;
using Locations;

public class BulletTimeRun
{
    /// <summary>
    /// Stage order matters: update moves on with m_stage + 1, and ammoVisible, pauseGame,
    /// pauseAmount and BulletPosition compare stages with &lt; and &gt;, so reordering or inserting
    /// values changes all of them.
    /// </summary>
    private enum Stage
    {
        CAMERA_AND_BULLET_FLY, // камера и пуля пролетают одновременно
        BULLET_FLY, // камера стоит на месте, пуля доделывает полёт
        FREEZE,
        UNFREEZE,
        FINISHED,
    }

    private static BulletTimeRun m_singleton;

    /// <summary>
    /// Fallback pool of BulletTime components found under the camera parent; randomParameters uses
    /// it when no weapon-specific set matches the distance.
    /// </summary>
    private List<BulletTime> m_globalParameters = new List<BulletTime>();
    private Stage m_stage = Stage.FINISHED;
    /// <summary>
    /// Length of each stage in the units of Time.deltaTime. tryStart fills every stage except
    /// FINISHED, and update never looks FINISHED up.
    /// </summary>
    private Dictionary<Stage, float> m_stagesWorldlTime = new Dictionary<Stage, float>();
    private BulletTimeSound defaultSound;
    /// <summary>
    /// Per-run copy of defaultSound with the weapon's overrides; null again after finishState.
    /// </summary>
    private BulletTimeSound m_sound;

    // Заранее взятые значения из настроек
    private float m_marginToTarget;
    private float m_finalFreezeTime;
    private float m_finalUnfreezeTime;
    private float m_finalUnfreezeSpeedupTime;

    // Параметры от BulletTime
    private BulletTime m_parameters;
    /// <summary>
    /// Counts down in update regardless of the stage, so hit effects can still fire after the
    /// stages have ended.
    /// </summary>
    private float m_bloodRemainingTime; // через сколько начинается кровь
    private bool m_bloodDone = false; // была ли кровь
    private Vector3 m_pointStart; // точка старта камеры
    private Vector3 m_pointCameraFinish;
    private Vector3 m_pointBulletFinish;
    /// <summary>
    /// Stretch the bullet flies alone, from the camera's stop point to the bullet's end point.
    /// </summary>
    private float m_onlyBulletDistance;
    /// <summary>
    /// Progress through the current stage, from 0 to 1; reset to 0 at every stage change.
    /// </summary>
    private float m_timeFractionInStage = 0f;
    private ModeType m_savedMode;
    private GameObject m_activateOnFinish;
    /// <summary>
    /// Effects registered through addHitEffect; all of them start together when the blood delay
    /// runs out.
    /// </summary>
    private List<BulletHit.HitEffect> m_hitEffects = new List<BulletHit.HitEffect>();
    private EquipWeapon m_equipWeapon;
    public Missions.Task freeHuntTask;

    // Параметры настроек
    private float m_timeScale;
    private bool m_speedupDone = false;

    //==========================================================================================
    // Конструктор
    // NOTE: BulletTimeRun - singleton
    private BulletTimeRun()
    {
        // StartGame's camera parent must exist the first time Get is read. The initial
        // m_parameters is a random global set, which tryStart replaces.
        var parent = StartGame.Get.CameraParent;
        m_globalParameters = new List<BulletTime>(parent.GetComponentsInChildren<BulletTime>());

        m_parameters = m_globalParameters.RandomItem();
    }

    public static BulletTimeRun Get
    {
        get
        {
            if (m_singleton == null)
            {
                m_singleton = new BulletTimeRun();
            }
            return m_singleton;
        }
    }

    //==========================================================================================


    //==========================================================================================
    // Начало bullet time (вызывать в том месте, где происходит выстрел)
    //
    // Возвращает true если bullet time успешно запущен, иначе - false.
    public bool tryStart(Vector3 eyeStart, Vector3 eyeDirection, Vector3 pointBulletFinish, GameObject activateOnFinish, float distance)
    {
        // Stored before the weapon check, so it is replaced even when no run starts.
        m_activateOnFinish = activateOnFinish;

        // Инициализируем параметры
        m_equipWeapon = Player.Get.equipped as EquipWeapon;
        List<BulletTime> bulletTimes ;
        // A run starts only when the player holds an EquipWeapon that allows bullet time;
        // bulletTimeAllowed also supplies that weapon's candidate parameter sets.
        if (m_equipWeapon != null && m_equipWeapon.bulletTimeAllowed(out bulletTimes))
        {
            m_parameters = randomParameters(bulletTimes, distance);

            m_timeScale = Model.ModelSettings.get.getFloat("bulletTimeScale"); // Коэффициент скорости движения камеры
            // Stage lengths are the parameter times multiplied by m_timeScale. For example,
            // CameraFlyTime 2 with scale 0.1 gives 0.2, which update uses up in 10 frames of
            // deltaTime 0.02.
            m_stagesWorldlTime[Stage.CAMERA_AND_BULLET_FLY] = m_parameters.CameraFlyTime * m_timeScale;
            m_stagesWorldlTime[Stage.BULLET_FLY] = m_parameters.OnlyBulletFlyTime * m_timeScale;
            // A negative freeze time in the parameter set means the settings value is used. The
            // UNFREEZE length on the next line is not multiplied by m_timeScale.
            m_stagesWorldlTime[Stage.FREEZE] = (m_parameters.finalFreezeTime >= 0f ? m_parameters.finalFreezeTime : m_finalFreezeTime) * m_timeScale;
            m_stagesWorldlTime[Stage.UNFREEZE] = m_parameters.finalUnfreezeTime >= 0f ? m_parameters.finalUnfreezeTime : m_finalUnfreezeTime;
            m_speedupDone = false;

            // Инициализируем состояния и положения камеры
            m_hitEffects.Clear();
            // Hit effects from the previous run are cleared, and the blood countdown restarts,
            // scaled like the stage times.
            m_bloodRemainingTime = m_parameters.BloodDelay * m_timeScale;
            m_bloodDone = false;
            
            Vector3 pointStart = eyeStart + eyeDirection * m_parameters.StartPositionMargin; // стартовая точка — сдвиг в сторону направления взгляда игрока
            
            m_pointStart = pointStart;
            m_pointBulletFinish = pointBulletFinish;

            // Вычисляем точку, где остановится камера
            Vector3 delta = pointBulletFinish - pointStart; // вектор, соединяющий точку старта камеры и точку, в которую летит пуля
            float deltaLength = delta.magnitude; // длина delta

            // If the target lies within m_marginToTarget of the start point, no stage is set and
            // m_stage keeps its old value, yet the fields assigned above are still overwritten.
            if (deltaLength > m_marginToTarget) // если мишень остаётся дальше, чем m_marginToTarget...
            {
                // Вычисляем точку, в которой bullet time завершает проигрывание движения камеры - между конечной точкой, где должен зафиксироваться 
                // выстрел и точкой, в которой мы начали проигрывать bullet time.
                m_pointCameraFinish =  pointBulletFinish - (m_marginToTarget * delta / deltaLength); // точка остановки - отодвигаем от мишени на величину m_marginToTarget
                
                // Example: start (0,0,0), target (0,0,10), margin 2 gives a delta length of 10 and
                // a camera stop at (0,0,8), so this distance is 2; it always equals the margin.
                m_onlyBulletDistance = Vector3.Distance(m_pointBulletFinish, m_pointCameraFinish); // растояние, которое пролетает пуля одна

                // The stage is set before the calls below, so anything they read from this
                // instance already reports a started run.
                m_stage = Stage.CAMERA_AND_BULLET_FLY;

                m_timeFractionInStage = 0f;
                // Depends on initializeSettings having run, since the sound begins as a copy of
                // defaultSound.
                m_sound = calculateBulletTimeSound();
                SoundGlobalPitch.Get.changeTime = m_sound.pitchChangeTime;

                m_equipWeapon.RestartAmmoAnimation(); // Запускает анимацию пули

                Locations.ActiveLocation.Get.allowPlayerShooting = false;
                StartGame.Get.enterBulletTime(freeHuntTask);
                Player.Get.updateModeAndBulletTime();
                Player.Get.stopAllMovement();
            }
        }
        // Reports m_stage rather than whether this call started a run, so it is also true while an
        // earlier run is still going.
        return started;
    }
    //==========================================================================================

    public void addHitEffect(BulletHit.HitEffect hitEffect)
    {
        // An effect added after the blood delay has passed is never started by update, because
        // m_bloodDone is already set.
        m_hitEffects.Add(hitEffect);
    }



    //==========================================================================================
    private Stage stage { get { return m_stage; } }
    //==========================================================================================

    //==========================================================================================
    // Методы для вычисления текущих параметров игры

    private Vector3 cameraPositionWithShift(float timeShift) // добавляем timeShift из-за того, что мы вычисляем текущее 
                                                            // положение камеры, а затем - как она должна двинуться
                                                            // для получения текущего направления камеры
    {
        // FlyCurve turns the stage fraction into the blend factor between the start and stop
        // points; Vector3.Lerp clamps that factor to 0..1.
        var animCurve = m_parameters.FlyCurve;
        float currentFraction;
        if (m_stage == Stage.CAMERA_AND_BULLET_FLY) // если камера летит
        {
            currentFraction = Mathf.Clamp01(m_timeFractionInStage + timeShift); // доля пути, проделанная камерой на данный момент
        }
        else // если камера уже "долетела"
        {
            currentFraction = 1.0f;
        }

        float t = animCurve.Evaluate(currentFraction);
        return Vector3.Lerp(m_pointStart, m_pointCameraFinish, t);
    }

    public Vector3 CameraPosition
    {
        get
        {
            return cameraPositionWithShift(0f);
        }
    }

    public Vector3 CameraDirection
    {
        get
        {
            // The direction is a finite difference between the position 0.01 of a stage ahead and
            // the current one. When the two coincide, as after CAMERA_AND_BULLET_FLY, the
            // difference normalizes to a zero vector.
            const float timeShift = 0.01f;
            return (cameraPositionWithShift(timeShift) - CameraPosition).normalized;
        }
    }

    public Vector3 LocalCameraPosition // локальные координаты камеры (для сдвига пули и камеры по bullet time)
    {
        get
        {
            float currentFraction;
            if (m_stage == Stage.CAMERA_AND_BULLET_FLY) // если камера летит
            {
                currentFraction = m_timeFractionInStage; // доля пути, проделанная камерой на данный момент
            }
            else // если камера уже "долетела"
            {
                currentFraction = 1.0f;
            }

            // Each axis has its own curve, sampled at the stage fraction and held at its value for
            // 1 once the camera flight ends.
            var x = m_parameters.CameraPositionX.Evaluate(currentFraction);
            var y = m_parameters.CameraPositionY.Evaluate(currentFraction);
            var z = m_parameters.CameraPositionZ.Evaluate(currentFraction);

            return new Vector3(x, y, z);
        }
    }

    public Quaternion LocalCameraRotation  // локальные углы камеры (для поворота пули по bullet time)
    {
        get
        {
            float currentFraction;
            if (m_stage == Stage.CAMERA_AND_BULLET_FLY) // если камера летит
            {
                currentFraction = m_timeFractionInStage; // доля пути, проделанная камерой на данный момент
            }
            else // если камера уже "долетела"
            {
                currentFraction = 1.0f;
            }

            // Rotation angles come from three per-axis curves and follow the same fraction rule as
            // LocalCameraPosition.
            var x = m_parameters.CameraRotationX.Evaluate(currentFraction);
            var y = m_parameters.CameraRotationY.Evaluate(currentFraction);
            var z = m_parameters.CameraRotationZ.Evaluate(currentFraction);
            var cameraAngle = new Vector3(x, y, z);

            return Utils.QuaternionEuler(cameraAngle);
        }
    }

    public bool isFinished { get { return m_stage == Stage.FINISHED; } }

    //==========================================================================================
    public bool started { get { return m_stage != Stage.FINISHED; } }
    /// <summary>
    /// The ammo is hidden from FREEZE onward; this depends on the enum order.
    /// </summary>
    public bool ammoVisible { get { return m_stage < Stage.FREEZE; } }
    //==========================================================================================

    public bool pauseGame { get { return m_stage < Stage.UNFREEZE; } }

    /// <summary>
    /// Call once per frame; Time.deltaTime is Unity's scaled frame time.
    /// </summary>
    public void update()
    {
        if (m_stage != Stage.FINISHED)
        {
            // Adds this frame's share of the stage length. A zero-length stage yields infinity
            // here, so it is passed within the same call.
            m_timeFractionInStage += Time.deltaTime / m_stagesWorldlTime[m_stage];

            // At most one stage is advanced per call and any overshoot past 1 is dropped, so no
            // stage is skipped even on a long frame.
            if (m_timeFractionInStage > 1f && m_stage < Stage.FINISHED)
            {
                m_timeFractionInStage = 0f;
                m_stage = m_stage + 1;
            }

            // Reaching FINISHED here only changes m_stage; update does not run the cleanup in
            // finishState.
            if (m_stage != Stage.FINISHED)
            {
                // From FREEZE on, the weapon refreshes its own state; during the flying stages the
                // bullet pose computed here is pushed to it.
                if (m_stage >= Stage.FREEZE)
                {
                    m_equipWeapon.updateVisibleAndBulletTime();
                }
                else
                {
                    m_equipWeapon.BulletPosition = BulletPosition;
                    m_equipWeapon.BulletRotation = BulletRotation;
                }
            }
        }

        // The blood timer runs even with no active run. Before any tryStart the remaining time is
        // 0, so the first update marks it done without any effects.
        if ( !m_bloodDone )
        {
            m_bloodRemainingTime -= Time.deltaTime;
            if (m_bloodRemainingTime < 0f)
            {
                m_bloodDone = true;
                foreach (var hitEffect in m_hitEffects)
                {
                    hitEffect.start();
                }
            }
        }
    }


    //==========================================================================================
    // Завершение bullet time
    //==========================================================================================
    public void finishState()
    {
        // Сброс всех внутренних переменных
        m_stage = Stage.FINISHED;
        // m_stage becomes FINISHED first, so anything these Player calls read from this instance
        // sees the run as over.
        Player.Get.updateModeAndBulletTime();
        Player.Get.bulletTimeEnd();

        if (m_activateOnFinish != null)
        {
            m_activateOnFinish.SetActive(true);
        }
        // currentPitchScale reads m_sound, so it must not be read again until the next successful
        // tryStart.
        m_equipWeapon = null;
        m_sound = null;
    }
    //==========================================================================================



    //==========================================================================================

    private class BulletTimeSound
    {
        public float pitchChangeTime;
        public float pitchScale;

        public BulletTimeSound()
        {
        }
        
        /// <summary>
        /// Only values present in the optional set overwrite the defaults, so a weapon may override
        /// the change time, the pitch scale, both or neither.
        /// </summary>
        public void apply(BulletTimeSoundOptional optionalParams)
        {
            if (optionalParams.pitchChangeTime.HasValue)
            {
                pitchChangeTime = optionalParams.pitchChangeTime.Value;
            }
            if (optionalParams.pitchScale.HasValue)
            {
                pitchScale = optionalParams.pitchScale.Value;
            }
        }

        public BulletTimeSound shallowCopy()
        {
            // Copying means that applying weapon overrides never changes defaultSound.
            return (BulletTimeSound) MemberwiseClone();
        }

        public override string ToString()
        {
            return "[BulletTimeSound] pitchChangeTime: " + pitchChangeTime + ", pitchScale: " + pitchScale;
        }
    }

    private float pauseAmount
    {
        get
        {
            // A value of 1 means fully slowed: through the flying and FREEZE stages the world runs
            // at m_timeScale. After UNFREEZE and once finished it is 0.
            if (stage < Stage.UNFREEZE) return 1f;

            // Time spent in UNFREEZE is estimated from the settings length even when the parameter
            // set gave its own. For example, unfreeze 1 and speedup 0.25 make the value fall from
            // 1 until fraction 0.25, then stay 0.
            var ts = m_timeFractionInStage * m_finalUnfreezeTime;
            if (stage == Stage.UNFREEZE && ts < m_finalUnfreezeSpeedupTime)
            {
                return Utils.MapRange(ts, 0f, m_finalUnfreezeSpeedupTime, 1f, 0f);
            }
            else return 0f;
        }
    }

    public void speedup()
    {
        // The flag limits the factor to once per run; tryStart re-reads m_timeScale and clears the
        // flag. Stage lengths already computed by tryStart do not change.
        if (m_speedupDone) return;
        m_speedupDone = true;
        m_timeScale *= 6f;
    }

    public float currentTimeScale // доля нормальной скорости игровой мир
    {
        get
        {

            // pauseAmount 0 maps to normal speed 1 and pauseAmount 1 to m_timeScale. For example,
            // a scale of 0.1 gives 0.1 while paused, or 0.6 after speedup.
            return Utils.MapRange(pauseAmount, 0f, 1f, 1f, m_timeScale);
        }
    }

    public float currentPitchScale
    {
        get
        {

            // Uses the same mapping for pitch; it needs m_sound, which exists only between a
            // successful tryStart and finishState.
            return Utils.MapRange(pauseAmount, 0f, 1f, 1f, m_sound.pitchScale);
        }
    }

    /// <summary>
    /// Settings are read once here rather than per run; the exception is bulletTimeScale, which
    /// tryStart reads each time.
    /// </summary>
    public void initializeSettings()
    {
        m_marginToTarget = Model.ModelSettings.@get.getFloat("bulletTimeMarginToTarget"); // Расстояние от мишени до точки, где камера должна остановиться (чтобы не было визуального слияния с мишенью)
        m_finalFreezeTime = Model.ModelSettings.@get.getFloat("bulletTimeFinalFreezeTime");
        m_finalUnfreezeTime = Model.ModelSettings.@get.getFloat("bulletTimeFinalUnfreezeTime");
        m_finalUnfreezeSpeedupTime = Model.ModelSettings.@get.getFloat("bulletTimeFinalUnfreezeSpeedupTime");

        defaultSound = new BulletTimeSound {
            pitchScale = Model.ModelSettings.@get.getFloat("bulletTimeSoundPitchScale"),
            pitchChangeTime = Model.ModelSettings.@get.getFloat("bulletTimeSoundPitchChangeTime")
        };
    }

    public Vector3 BulletPosition
    {
        get
        {
            Vector3 globalPosition;
            // The bullet's local z is 0 while the camera flies with it, grows through BULLET_FLY,
            // and is held at m_onlyBulletDistance afterwards. For example, distance 2 at fraction
            // 0.25 gives 0.5.
            if (stage < Stage.BULLET_FLY)
            {
                globalPosition = Vector3.zero;
            }
            else if (stage > Stage.BULLET_FLY)
            {
                globalPosition = new Vector3(0f, 0f, m_onlyBulletDistance);
            }
            else
            {
                var distance = m_onlyBulletDistance * m_timeFractionInStage;
                globalPosition = new Vector3(0f, 0f, distance);
            }

            var cameraShift = LocalCameraPosition;
            
            return globalPosition - cameraShift; // компенсируем сдвиг камеры
        }
    }

    public Quaternion BulletRotation
    {
        get
        {
            var cameraRotation = LocalCameraRotation; // кручение камеры
            // The inverse cancels the camera's curve-driven local rotation.
            return Quaternion.Inverse(cameraRotation);
        }
    }

    private BulletTimeSound calculateBulletTimeSound()
    {
        BulletTimeSound sound = defaultSound.shallowCopy();
        // The weapon's optional bullet-time sound values override the copied defaults.
        sound.apply(m_equipWeapon.weapon.bulletTimeSound);
        return sound;
    }

    private BulletTime randomParameters(List<BulletTime> ammoParameters, float distance)
    {
        // Выбираем параметры, подходящие для соответствующей дистанции
        ammoParameters = ammoParameters.Where(x => x.checkDistance(distance)).ToList();
        string bulletTimeParamsName;
        BulletTime result;
        int parametersIndex;
        int total;
        // Weapon-specific sets that pass the distance test take priority; otherwise the global
        // pool is filtered by the same test.
        if (ammoParameters.Count != 0)
        {
            result = ammoParameters.RandomItem(out parametersIndex);
            total = ammoParameters.Count;
            bulletTimeParamsName = "ammo";
        }
        else
        {
            ammoParameters = m_globalParameters.Where(x => x.checkDistance(distance)).ToList();
            result = ammoParameters.RandomItem(out parametersIndex);
            total = ammoParameters.Count;
            bulletTimeParamsName = "global";
        }
        // Logs which pool was used and the chosen index out of the number of candidates.
        Debug.Log("Chosen from " + bulletTimeParamsName + " BulletTime parameters: " + parametersIndex + " / " + total);
        return result;
    }

}
