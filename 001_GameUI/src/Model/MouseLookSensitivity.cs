/*
 * Keeps the player's mouse-look sensitivity proportional to the current field of view, and sets it
 * to 0 while the bullet-time run is started. The static initializeSettings must run first to load
 * the normal value.
 */
using UnityEngine;

namespace Model
{
	public class MouseLookSensitivity
	{
		private Player m_player;

		public MouseLookSensitivity(Player player){
			m_player = player;
		}

		public void update()
		{
			if (BulletTimeRun.Get.started == true)
			{
				sensitivity = 0;
				return;
			}

			// For example, normal 5 with Current 30 and Normal 60 gives 2.5, so zooming in slows
			// the look.
			sensitivity = m_mouseLookSensitivityNormal * (FieldOfView.Get.Current / FieldOfView.Get.Normal);
		}

		private float m_sensitivity;
		private float sensitivity {
			get{
				return m_sensitivity;
			}
			set
			{
				// Writes to the player's MouseLook only when the value changes.
				if (m_sensitivity != value)
				{
					m_sensitivity = value;
					m_player.mouseLook.sensitivityX = value;
					m_player.mouseLook.sensitivityY = value;
				}
			}
		}

		private static float m_mouseLookSensitivityNormal;
		public static void initializeSettings()
		{
			m_mouseLookSensitivityNormal = ModelSettings.get.getFloat("mouseLookSensitivityNormal");
		}
	}
}
