namespace Model
{
	/// <summary>
	/// Gets the base field of view (how much of the world is visible).
	/// </summary>
	public class FieldOfView: AnimatedEffect
	{
		public FieldOfView()
		{
		}

		public override void initializeSettings()
		{
			m_normal = ModelSettings.get.getFloat("fieldOfViewNormal");
			m_changeTime = m_baseChangeTime = ModelSettings.get.getFloat("fieldOfViewChangeTime");
			base.initializeSettings();
		}

		/// <summary>
		/// Notifies the new value to all game contexts, unless value
		/// is intended for temporal change (such as earthquakes).
		/// </summary>
		public override void Set(float value, bool immediate)
		{
			// The event carries the old and new value and is sent before base.Set changes Current.
			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_FieldOfViewChanged{lastValue = Current, currentValue = value});
			// Change time is scaled by the non-paused time scale, so the transition lasts the same
			// real time while time is slowed.
			m_changeTime = this.m_baseChangeTime * LetsHuntGUI.Get.nonPausedTimeScale;
			base.Set(value, immediate);
		}

		private float m_baseChangeTime;

		private static FieldOfView m_singleton;
		public static FieldOfView Get
		{
			get
			{
				// Created lazily on first access; initializeSettings still has to be called before
				// Normal holds a setting.
				if (m_singleton == null)
				{
					m_singleton = new FieldOfView();
				}

				return m_singleton;
			}
		}
	}
}
