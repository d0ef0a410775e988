namespace PlayerComponents
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ClientConnection;
	using EnumTypes = ClientConnection.EnumTypes;

	/// <summary>
	/// Because the player does not own any equipment buffs (the Storehouse
	/// component does) this PlayerComponent is rather misplaced but because
	/// the update method is convenient to use it is used to trigger & update the
	/// buffs anyway.
	/// </summary>
	public class PlayerComponentEquipmentBuffs : PlayerComponent
	{
		/// <summary>
		/// Holds the start time of an activated buff.
		/// </summary>
		private class ActiveBuff
		{
			/// <summary>
			/// Time in owner.timeOnLocation seconds at which the buff started; the buff runs until
			/// activationTime + buff.duration.
			/// </summary>
			public double activationTime;
			public Items.EquipmentBuff buff;

			public bool isActive(double ownerLifeTime)
			{
				// Strict comparison, so a buff whose end time equals the current time already
				// counts as over.
				return activationTime + buff.duration > ownerLifeTime;
			}
		};

		/// <summary>
		/// At most one running buff per type; presence of a key is what isBuffTypeActive reports,
		/// even for a buff that expired this frame and has not been removed yet.
		/// </summary>
		private Dictionary<EnumTypes.EquipmentBuffType, ActiveBuff> m_activeBuffs = new Dictionary<EnumTypes.EquipmentBuffType, ActiveBuff>();
		private float m_buffSlowTimeScale;
		private float m_buffSlowTimeSoundPitchScale;
		private float m_buffSlowFadeDuration;
		private Grayscale m_xRayGrayscale;

		private UnityEngine.RenderTexture _renderTarget;

		public PlayerComponentEquipmentBuffs(Player an_owner) :
			base(an_owner)
		{
		}

		public override void playLocationBegin()
		{
			base.playLocationBegin();

			// Also deletes the running buffs, this is however necessary
			// because otherwise we loose track of running buffs after restarting/
			// loading a new game.
			m_activeBuffs = new Dictionary<EnumTypes.EquipmentBuffType, ActiveBuff>();

			// Slow-time scale and pitch are the values reached at full effect; fade duration is
			// the ramp time at both the start and the end of the buff.
			m_buffSlowTimeScale = Model.ModelSettings.get.getFloat("buffSlowTimeScale");
			m_buffSlowTimeSoundPitchScale = Model.ModelSettings.get.getFloat("buffSlowTimeSoundPitchScale");
			m_buffSlowFadeDuration = Model.ModelSettings.get.getFloat("buffSlowFadeDuration");
			m_xRayGrayscale = StartGame.Get.underAnimalsCamera.GetComponent<Grayscale>();

			// Resets global time scale, pitch and blur, because buffs that were running are
			// dropped here and nothing else would restore them.
			LetsHuntGUI.Get.slowTimeBuffTimeScale = 1.0f;
			LetsHuntGUI.Get.nonBulletTimeSoundPitch = 1.0f;
			Items.BuffBlur.Get.Set(0f, true);
		}

		public UnityEngine.RenderTexture renderTarget{
			get { return _renderTarget; }
		}

		/// <summary>
		/// Allocates one screen-sized target while either buff runs and releases it once both are
		/// over, so it is never kept between buffs.
		/// </summary>
		private void updateRenderTexture(bool xRay, bool slowTime){
			if (xRay || slowTime){
				if (_renderTarget == null){
					_renderTarget = new UnityEngine.RenderTexture(
						UnityEngine.Screen.width,
						UnityEngine.Screen.height,
						24,
						UnityEngine.RenderTextureFormat.ARGB32);
				}
			}
			if (_renderTarget != null && !xRay && !slowTime){
				_renderTarget.Release();
				_renderTarget = null;
			}
		}

		/// <summary>
		/// Executed every frame, also yeah checks for equipment buff keypresses.
		/// </summary>
		public override void update(Projectiles.Hit lookingAt)
		{
			base.update(lookingAt);
			if (GameInput.InputManager.instance.getButtonDown(GameInput.Inputs.Buttons.BUFF_X_RAY) == true)
			{
				useEquipmentBuff(EnumTypes.EquipmentBuffType.X_RAY);
			}
			if (GameInput.InputManager.instance.getButtonDown(GameInput.Inputs.Buttons.BUFF_SLOW_TIME) == true)
			{
				useEquipmentBuff(EnumTypes.EquipmentBuffType.SLOW_TIME);
			}

			// Runs before expired buffs are removed below, so the target survives the frame in
			// which a buff ends.
			updateRenderTexture(
				isBuffTypeActive(EnumTypes.EquipmentBuffType.X_RAY),
				isBuffTypeActive(EnumTypes.EquipmentBuffType.SLOW_TIME)
			);

			if (Locations.ActiveLocation.Get != null)
			{
				updateXRay();
				updateSlowTime();
			}

			// Disable buff switches for over time buffs.
			if (m_activeBuffs.Count(p => (p.Value.isActive(owner.timeOnLocation) == false)) > 0)
			{
				List<EnumTypes.EquipmentBuffType> toDelete= new List<EnumTypes.EquipmentBuffType>();

				foreach(KeyValuePair<EnumTypes.EquipmentBuffType, ActiveBuff> entry in m_activeBuffs)
				{
					if (entry.Value.isActive(owner.timeOnLocation) == false)
					{
						entry.Value.buff.playStopSound();
						Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.SoundEvent_BuffFinished{buff = entry.Value.buff});
						toDelete.Add(entry.Key);
					}
				}

				foreach(EnumTypes.EquipmentBuffType buffType in toDelete)
				{
					m_activeBuffs.Remove(buffType);
				}
			}
		}

		private void updateXRay()
		{
			bool isActive = isBuffTypeActive(EnumTypes.EquipmentBuffType.X_RAY);

			float maximumEffectFactor = 0.0f;
			if (isActive)
			{
				ActiveBuff activeBuff = m_activeBuffs[EnumTypes.EquipmentBuffType.X_RAY];
				maximumEffectFactor = m_xRayGrayscale.calculateFactorBasedOnTime((float)(owner.timeOnLocation - activeBuff.activationTime), activeBuff.buff.duration);
			}
			// Any non-zero grayscale factor turns location x-ray fully on; it is not blended.
			Locations.ActiveLocation.Get.xRayFactor = maximumEffectFactor != 0.0f ? 1.0f : 0.0f;
			// While slow time is also running, grayscale is forced off; the blur receives the
			// x-ray state instead.
			m_xRayGrayscale.factor = isBuffTypeActive(EnumTypes.EquipmentBuffType.SLOW_TIME) == true ? 0.0f : maximumEffectFactor;
		}

		private void updateSlowTime()
		{
			if (isBuffTypeActive(EnumTypes.EquipmentBuffType.SLOW_TIME) == true)
			{
				float slowlyActive;
				ActiveBuff activeBuff = m_activeBuffs[EnumTypes.EquipmentBuffType.SLOW_TIME];
				float startTime = (float)(activeBuff.activationTime);
				float endTime = (float)(activeBuff.activationTime) + activeBuff.buff.duration;
				// First half of the buff fades in from its start, second half fades out toward its
				// end. Example: start 10, duration 8, fade 2 gives 0.5 at 11, 1 from 12 to 16 and
				// 0.5 at 17.
				if (owner.timeOnLocation < (startTime + endTime) * 0.5f)
				{
					slowlyActive = Utils.MapRangeClamp((float)owner.timeOnLocation - startTime, 0.0f, m_buffSlowFadeDuration, 0.0f, 1.0f);
				}
				else
				{
					slowlyActive = Utils.MapRangeClamp(endTime - (float)owner.timeOnLocation, 0.0f, m_buffSlowFadeDuration, 0.0f, 1.0f);
				}

				Items.BuffBlur.Get.xRayEnabled = isBuffTypeActive(EnumTypes.EquipmentBuffType.X_RAY);
				Items.BuffBlur.Get.Set(slowlyActive, true);

				// At slowlyActive 1 the time scale and pitch reach the configured slow values, at
				// 0 both return to 1.
				LetsHuntGUI.Get.slowTimeBuffTimeScale = UnityEngine.Mathf.Lerp(1.0f, m_buffSlowTimeScale, slowlyActive);
				LetsHuntGUI.Get.nonBulletTimeSoundPitch = UnityEngine.Mathf.Lerp(1.0f, m_buffSlowTimeSoundPitchScale, slowlyActive);
			}
		}

		/// <summary>
		/// Equipment buffs are not stored in the storeroom but
		/// in the items so we need to find the single item that
		/// contains it.
		/// </summary>
		private void useEquipmentBuff(EnumTypes.EquipmentBuffType buffType)
		{
			Items.EquipmentBuff buff = Items.Item.findEquipmentBuff(buffType);
			if (buff == null)
			{
				return;
			}

			// Only use in case the buff is not applied yet.
			if (isBuffTypeActive(buffType) == true)
			{
				return;
			}

			// A buff that is owned zero times is not used and sends nothing to the server.
			int count = Model.PlayerInfo.Get.storehouse.ownedCount(buff);

			if (count == 0)
			{
				return;
			}

			Log.Info("Using buff " + buff.Name + ", you own: " + count, Log.ECategory.DEFAULT);
			buff.playStartSound();
			Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.SoundEvent_BuffStarted{buff = buff});
			// The server is asked to consume one item, but the buff starts locally without waiting
			// for the reply.
			Network.AskQuery(new MessageEvent().InitializeUseFromStorage(buff, null));

			ActiveBuff addBuff = new ActiveBuff();
			addBuff.activationTime = owner.timeOnLocation;
			addBuff.buff = buff;
			m_activeBuffs[buffType] = addBuff;
		}

		/// <summary>
		/// Calculates the number of seconds left for an active buff type.
		/// </summary>
		/// <returns>
		/// It returns 0 if the requested buff is not active.
		/// </returns>
		public int getSecondsLeftForBuffType(EnumTypes.EquipmentBuffType buffType)
		{
			if (isBuffTypeActive(buffType) == true)
			{
				// Ceiling because we want user input that sends a message to
				// the server to result in a result result that check if the
				// buff is still running to return true. For instance, if you
				// have a 5 second buff you will first send an 'isBuffActive'
				// message and the server should return true. After waiting 5
				// seconds you ask if the buff is still running and the server
				// should answer with false.
				ActiveBuff buff = m_activeBuffs[buffType];
				// Example: 4.2 seconds left gives 5, so the value only reaches 0 once the buff has
				// really ended.
				return (int)System.Math.Ceiling(buff.activationTime + buff.buff.duration - owner.timeOnLocation);
			}

			return 0;
		}

		public double getTimeLeftForBuffType(EnumTypes.EquipmentBuffType buffType)
		{
			if (isBuffTypeActive(buffType))
			{
				ActiveBuff buff = m_activeBuffs[buffType];
				return buff.activationTime + buff.buff.duration - owner.timeOnLocation;
			}
			return 0.0;
		}

		public bool isBuffTypeActive(EnumTypes.EquipmentBuffType buffType)
		{
			return m_activeBuffs.ContainsKey(buffType);
		}

		public bool isBuffTypeActive(EnumTypes.EquipmentBuffType buffType, out float secondsLeft, out float secondsDuration)
		{
			ActiveBuff buff;
			bool isActive = m_activeBuffs.TryGetValue(buffType, out buff);
			if (isActive)
			{
				secondsDuration = buff.buff.duration;
				// Can be zero or negative on the frame a buff ends, because removal happens later
				// in update.
				secondsLeft = (float)(buff.activationTime + secondsDuration - owner.timeOnLocation);
			}
			else
			{
				secondsDuration = 0.0f;
				secondsLeft = 0.0f;
			}
			return isActive;
		}
	}
}
