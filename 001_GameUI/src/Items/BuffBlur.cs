/*
 * Lazily created singleton that drives a blur post-effect from an animated effect's current value.
 * Each Set or Update writes Current into a BlurEffectSelective component as its blur factor,
 * enabling it only while Current is nonzero. The component is found on the under-animals camera
 * when x-ray is on and on the main camera otherwise. Changing xRayEnabled disables the old
 * component and forces a lookup on the other camera.
 */
using Sounds;
using Model;
using ClientConnection;
using UnityEngine;

namespace Items
{
	public class BuffBlur : AnimatedEffect
	{
		bool _xRayEnabled = false;
		public bool xRayEnabled {
			set {
				if (_xRayEnabled != value) {
					_xRayEnabled = value;
					// Assumes a component was already looked up. Disabling it stops the previous
					// camera from staying blurred after the switch.
					m_blurEffectSelective.enabled = false;
					m_blurEffectSelective = null;
					updateBlurEffect();
				}
			}
		}

		private static BuffBlur m_singleton;

		public BuffBlur()
		{
		}

		public static BuffBlur Get { 
			get {
				if (m_singleton == null) {
					m_singleton = new BuffBlur();
				}
				return m_singleton;
			}
		}

		public override void initializeSettings()
		{
			base.initializeSettings();
		}

		BlurEffectSelective m_blurEffectSelective = null;

		public override void Set (float value, bool immediate)
		{
			base.Set (value, immediate);
			updateBlurEffect();
		}

		public override void Update ()
		{
			base.Update ();
			updateBlurEffect();
		}

		void updateBlurEffect() {
			if (m_blurEffectSelective == null) {
				Camera targetCamera = _xRayEnabled ? StartGame.Get.underAnimalsCamera : StartGame.Get.MainCamera;
				m_blurEffectSelective = targetCamera.GetComponent<BlurEffectSelective>();
			}
			m_blurEffectSelective.enabled = Current != 0;
			m_blurEffectSelective.blurFactor = Current;
		}
	}
}
