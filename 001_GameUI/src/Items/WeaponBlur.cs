using Model;
using UnityEngine;

namespace Items
{
	/// <summary>
	/// Blur of the equipped weapon while aiming: eases from 0 to full (1) and back over
	/// weaponBlurChangeTime seconds, driving the equip camera's selective blur.
	/// </summary>
	public class WeaponBlur : AnimatedEffect
	{
		private static WeaponBlur m_singleton;

		public static WeaponBlur Get {
			get {
				if (m_singleton == null) {
					m_singleton = new WeaponBlur();
				}
				return m_singleton;
			}
		}

		public override void initializeSettings()
		{
			m_normal = 0f;
			m_changeTime = ModelSettings.get.getFloat("weaponBlurChangeTime");
			base.initializeSettings();
		}

		/// <summary>
		/// Full blur while aiming, none otherwise.
		/// </summary>
		public void Set(bool aiming, bool immediate)
		{
			Set(aiming ? 1f : 0f, immediate);
		}

		public override void Set(float value, bool immediate)
		{
			base.Set(value, immediate);
			updateBlurEffect();
		}

		public override void Update()
		{
			base.Update();
			updateBlurEffect();
		}

		void updateBlurEffect()
		{
			if (StartGame.Get == null || StartGame.Get.EquipCamera == null) {
				return;
			}
			BlurEffectSelective blur = StartGame.Get.EquipCamera.GetComponent<BlurEffectSelective>();
			if (blur != null) {
				// A value of zero disables the effect; any other value is the blur strength.
				blur.enabled = Current != 0;
				blur.blurFactor = Current;
			}
		}
	}
}
