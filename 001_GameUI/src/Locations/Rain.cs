/*
 * Controls one rain effect instance for the active location. update recomputes enabled from the
 * override flag and the location's Rain settings. The first enable instantiates the location's
 * RainObject and records its starting pose. While rain is on and BulletTimeRun has started, the
 * effect follows the camera position and is tilted halfway toward the camera direction; otherwise
 * it holds its original pose. The splash child is switched off during bullet time, and dispose
 * destroys the instance.
 */
using System;
using UnityEngine;

namespace Locations
{
	public class Rain
	{
		Vector3 m_rainOriginalPos;
		Quaternion m_rainOriginalRot;

		public bool overrideEnabled = true;
		public bool overrideSplashesEnabled = true;

		bool m_enabled = false;
		/// <summary>
		/// The setter acts only on a change. A first enable instantiates the effect and records its
		/// pose; later changes just toggle it active. Disabling before any instance exists does
		/// nothing.
		/// </summary>
		public bool enabled
		{
			get
			{
				return m_enabled;
			}

			set
			{
				if (m_enabled != value)
				{
					m_enabled = value;

					if (enabled && m_gameObject == null)
					{
						m_gameObject = UnityEngine.Object.Instantiate(ActiveLocation.Get.locationBehaviour.RainObject);

						m_rainOriginalPos = m_gameObject.transform.position;
						m_rainOriginalRot = m_gameObject.transform.rotation;

						m_splahesGameObject = Extensions.FindInChildren(m_gameObject, "rainSplashParticle");

					}

					if (m_gameObject != null)
					{
						m_gameObject.SetActive(enabled);
					}
				}
			}
		}

		public void update()
		{
			enabled = overrideEnabled && ActiveLocation.Get.locationBehaviour != null && ActiveLocation.Get.locationBehaviour.Rain && ActiveLocation.Get.locationBehaviour.RainObject != null;

			if (enabled)
			{
				if (m_gameObject == null)
				{
					Log.Warning("Rain m_gameObject is null or destroyed, but we want to enable rain");
					return;
				}

				Vector3 rainPos = m_rainOriginalPos;

				if (BulletTimeRun.Get.started)
				{
					rainPos = BulletTimeRun.Get.CameraPosition;
					rainPos.y -= 2.47f;
				}

				m_gameObject.transform.position = rainPos;
				// Lerp with 0.5 lands midway between the original rotation and the rotation that
				// turns up onto the camera direction.
				m_gameObject.transform.rotation = BulletTimeRun.Get.started ? Quaternion.Lerp(m_rainOriginalRot, Quaternion.FromToRotation(Vector3.up, BulletTimeRun.Get.CameraDirection), 0.5f) : m_rainOriginalRot;
			}

			bool enableSplashes = enabled && overrideSplashesEnabled && !BulletTimeRun.Get.started;
			// Comparing activeSelf first avoids calling SetActive on every update when nothing
			// changed.
			if (m_splahesGameObject != null && m_splahesGameObject.activeSelf != enableSplashes)
			{
				m_splahesGameObject.SetActive(enableSplashes);
			}
		}

		/// <summary>
		/// Destroy is deferred to the end of the frame; the references are cleared at once so
		/// update no longer touches the object.
		/// </summary>
		public void dispose()
		{
			UnityEngine.Object.Destroy(m_gameObject);
			m_gameObject = null;
			m_splahesGameObject = null;
		}

		GameObject m_gameObject;
		GameObject m_splahesGameObject;
	}
}
