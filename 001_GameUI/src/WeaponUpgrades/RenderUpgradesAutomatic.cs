/*
 * Shows one weapon model in the upgrade scene and animates the swap when a different weapon is
 * set. Setting `weapon` keeps the previous display in m_oldWeaponDisplay and records the change
 * time. Each update then slides the old display out and the new one in along X with an ease-out
 * curve, and disposes the old display once the change time has passed. While a swap is running,
 * update resets rotation every frame and rotateByDelta ignores input. Rotation and zoom move the
 * current display's outer wrapper transform, measured against the scene camera inherited from
 * RenderUpgradesScene.
 */
using Items;
using Model;
using System;
using UnityEngine;

namespace WeaponUpgrades
{
	public class RenderUpgradesAutomatic : RenderUpgradesScene
	{
		private WeaponDisplay m_weaponDisplay;

		private WeaponDisplay m_oldWeaponDisplay;

		private float m_weaponChangeStart;

		/// <summary>
		/// Read once per instance. It is compared with differences of Time.realtimeSinceStartup, so
		/// it is in seconds.
		/// </summary>
		private float m_weaponChangeDuration = ModelSettings.get.getFloat("weaponUpgradeChangeTime");

		private Action m_shopRepresentationLoaded;

		private Action m_shopRepresentationStartLoading;

		private bool m_dirtyWeapon;

		public bool scrollWeaponToRight;

		private Vector3 yOffset = Vector3.zero;

		private Vector2 m_rotation = Vector2.zero;

		/// <summary>
		/// setToPosition takes its delta from this value, so its first call measures from (360, 0).
		/// For example, a first position of (400, 10) gives a delta of (40, 10).
		/// </summary>
		private Vector2 m_lastPosition = new Vector2(360f, 0f);

		private float? m_weaponDragEndTime = null;

		private Quaternion m_weaponDragEndQuaternion;

		private float m_zoom;

		private float m_lastZoomOutDirection;

		private float m_zoomChangeVelocity;

		public bool loaded
		{
			get
			{
				return m_weaponDisplay != null && m_weaponDisplay.loaded;
			}
		}

		public RenderUpgradesAutomatic(bool inGame, Action shopRepresentationStartLoading, Action shopRepresentationLoaded)
			: base(inGame)
		{
			m_shopRepresentationLoaded = shopRepresentationLoaded;
			m_shopRepresentationStartLoading = shopRepresentationStartLoading;
		}

		/// <summary>
		/// Rebuilds the display for the same weapon and keeps the wrapper's local position. The
		/// start-loading callback fires before the new display is constructed.
		/// </summary>
		private void refreshWeapon()
		{
			if (m_weaponDisplay != null)
			{
				Vector3 localPosition = m_weaponDisplay.wrapperOutside.transform.localPosition;
				Weapon weapon = m_weaponDisplay.weapon;
				m_weaponDisplay.dispose();
				m_shopRepresentationStartLoading();
				m_weaponDisplay = new WeaponDisplay(weapon, base.properties.lensCubeMap, m_shopRepresentationLoaded);
				m_weaponDisplay.wrapperOutside.transform.localPosition = localPosition;
			}
		}

		public Weapon weapon
		{
			get
			{
				if (m_weaponDisplay != null)
				{
					return m_weaponDisplay.weapon;
				}
				return null;
			}
			set
			{
				// Setting the same weapon again does nothing. A real change resets the zoom state,
				// so the new display starts unzoomed.
				if (m_weaponDisplay == null || m_weaponDisplay.weapon != value)
				{
					m_zoom = 0f;
					m_zoomChangeVelocity = 0f;
					m_lastZoomOutDirection = 0f;
					// A display still sliding out from an earlier change is disposed here, so at
					// most two displays exist at once.
					if (m_oldWeaponDisplay != null)
					{
						m_oldWeaponDisplay.dispose();
					}
					m_oldWeaponDisplay = m_weaponDisplay;
					if (value != null)
					{
						m_shopRepresentationStartLoading();
						m_weaponDisplay = new WeaponDisplay(value, base.properties.lensCubeMap, m_shopRepresentationLoaded);
						// Visibility is carried over, so a weapon set while the scene is frozen
						// stays hidden.
						if (m_oldWeaponDisplay != null)
						{
							m_weaponDisplay.visible = m_oldWeaponDisplay.visible;
						}
					}
					else
					{
						m_weaponDisplay = null;
					}
					// When value is null there is no old/new pair, so update does not animate, and
					// the old display remains until the next change or dispose.
					m_weaponChangeStart = Time.realtimeSinceStartup;
				}
			}
		}

		public override void dispose()
		{
			if (m_weaponDisplay != null)
			{
				m_weaponDisplay.dispose();
				m_weaponDisplay = null;
			}
			if (m_oldWeaponDisplay != null)
			{
				m_oldWeaponDisplay.dispose();
				m_oldWeaponDisplay = null;
			}
			base.dispose();
		}

		public override void update()
		{
			base.update();
			if (m_dirtyWeapon)
			{
				m_dirtyWeapon = false;
				refreshWeapon();
			}
			if (m_oldWeaponDisplay != null && m_weaponDisplay != null)
			{
				resetRotation();
				float realtimeSinceStartup = Time.realtimeSinceStartup;
				if (realtimeSinceStartup > m_weaponChangeStart + m_weaponChangeDuration)
				{
					m_oldWeaponDisplay.dispose();
					m_oldWeaponDisplay = null;
					m_weaponDisplay.position = Vector3.zero;
					return;
				}
				// For example, with a duration of 0.5 and 0.25 s elapsed, progress is 0.5.
				float progress = (realtimeSinceStartup - m_weaponChangeStart) / m_weaponChangeDuration;
				float slideDistance = (scrollWeaponToRight ? (-3f) : 3f);
				float eased = Easing.ease(Easing.EasingType.EASE_OUT, progress, 1f);
				// With scrollWeaponToRight false (distance 3), the old display eases from x 0 to
				// -3 while the new one eases from x 3 to 0. The flag mirrors both movements.
				m_oldWeaponDisplay.wrapperPosition = Vector3.left * slideDistance * eased + yOffset;
				m_weaponDisplay.wrapperPosition = Vector3.right * (slideDistance + -slideDistance * eased) + yOffset;
			}
		}

		/// <summary>
		/// yDelta is stored in the Z component and added to wrapper positions during slides and
		/// zoom. This requires a current display.
		/// </summary>
		public void moveUp(float yDelta)
		{
			yOffset = new Vector3(0f, 0f, yDelta);
			m_weaponDisplay.wrapperPosition = yOffset;
		}

		public void onDragStart(Vector2 mousePosition)
		{
		}

		public void onDragContinue(Vector2 mousePosition)
		{
		}

		public void onDragEnd(Vector2 mousePosition)
		{
		}

		/// <summary>
		/// Deltas under 1 on both axes are ignored. The horizontal delta accumulates yaw. The
		/// vertical delta becomes roll, scaled by how far xOffset lies from the screen centre: with
		/// a width of 1000 and xOffset 750, the factor is 0.5, and at the centre it is 0. The roll
		/// sign flips left of centre and again when yaw is between 90 and 270.
		/// </summary>
		public void rotateByDelta(Vector2 delta, float rotationSpeed, float xOffset = 0f)
		{
			if (m_oldWeaponDisplay != null)
			{
				return;
			}
			if (Mathf.Abs(delta.x) >= 1f || Mathf.Abs(delta.y) >= 1f)
			{
				m_rotation.x += delta.x * rotationSpeed;
				float screenCentreX = Screen.width / 2f;
				float roll = (0f - delta.y) * rotationSpeed;
				roll *= Mathf.Abs((xOffset - screenCentreX) / screenCentreX);
				if (xOffset < screenCentreX)
				{
					roll = 0f - roll;
				}
				float yaw = Mathf.Repeat(m_rotation.x, 360f);
				if (yaw >= 90f && yaw <= 270f)
				{
					roll = 0f - roll;
				}
				m_rotation.y += roll;
				// The rotation is rebuilt from the accumulated totals on each call, so the
				// transform is replaced rather than incremented.
				Quaternion yawRotation = Quaternion.AngleAxis(m_rotation.x, -base.camera.transform.up);
				Quaternion rollRotation = Quaternion.AngleAxis(m_rotation.y, base.camera.transform.forward);
				m_weaponDisplay.wrapperOutside.transform.rotation = yawRotation * rollRotation;
			}
		}

		/// <summary>
		/// Clears the accumulated angles and returns the wrapper to zoom 0. The transform's
		/// rotation is only rewritten by the next rotateByDelta.
		/// </summary>
		public void resetRotation()
		{
			m_rotation = Vector2.zero;
			setZoom(0f);
		}

		public void setToPosition(Vector2 newPosition, float rotationSpeed, float xOffset = 0f)
		{
			Vector2 vector = newPosition - m_lastPosition;
			m_lastPosition = newPosition;
			// Scaling by unscaledDeltaTime makes the speed independent of frame rate and of
			// Time.timeScale.
			rotateByDelta(vector, rotationSpeed * Time.unscaledDeltaTime, xOffset);
		}

		public void moveCameraByDelta(Vector3 delta)
		{
			base.camera.transform.localPosition += delta;
		}

		public void onZoom(float zoomOut)
		{
			if (loaded)
			{
				// A zoomOut of 0 counts as direction -1. A reversal zeroes the SmoothDamp velocity
				// so motion does not continue the old way.
				float direction = ((zoomOut > 0f) ? 1f : (-1f));
				if (direction * m_lastZoomOutDirection == -1f)
				{
					m_zoomChangeVelocity = 0f;
				}
				m_lastZoomOutDirection = direction;
				float target = m_zoom + zoomOut * base.properties.ZoomChangeDistance;
				// The frame time is clamped to [0.001, 1] before SmoothDamp. The result is then
				// clamped to the display's zoom range.
				float deltaTime = Mathf.Min(1f, Mathf.Max(0.001f, Time.deltaTime));
				m_zoom = Mathf.SmoothDamp(m_zoom, target, ref m_zoomChangeVelocity, base.properties.ZoomChangeSmoothTime, base.properties.ZoomChangeMaxSpeed, deltaTime);
				m_zoom = Mathf.Clamp(m_zoom, m_weaponDisplay.zoomMin, m_weaponDisplay.zoomMax);
				setZoom(m_zoom);
			}
		}

		public void setZoom(float zoom)
		{
			if (m_weaponDisplay != null && !(m_weaponDisplay.wrapperOutside == null))
			{
				// The offset lies along the direction from the camera to the pivot, so a positive
				// zoom moves the weapon away from the camera.
				m_weaponDisplay.wrapperOutside.transform.localPosition = m_weaponDisplay.originalPosition + yOffset + (m_weaponDisplay.pivot - base.camera.transform.position).normalized * zoom;
			}
		}

		public void centerPivot()
		{
			if (m_weaponDisplay != null)
			{
				m_weaponDisplay.centerPivot();
			}
		}

		public void centerWeaponAtScreen(Vector2 center)
		{
		}

		public void setWeaponVisibility(bool isVisible)
		{
			if (m_weaponDisplay != null)
			{
				m_weaponDisplay.visible = isVisible;
			}
			if (m_oldWeaponDisplay != null)
			{
				m_oldWeaponDisplay.visible = isVisible;
			}
		}

		/// <summary>
		/// Hides both displays before the base class deactivates the scene. unfreeze also resets
		/// rotation and zoom.
		/// </summary>
		public override void freeze()
		{
			setWeaponVisibility(false);
			base.freeze();
		}

		public override void unfreeze()
		{
			resetRotation();
			setWeaponVisibility(true);
			base.unfreeze();
		}
	}
}
