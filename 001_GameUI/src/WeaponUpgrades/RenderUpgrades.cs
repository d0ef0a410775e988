/*
 * Shows the selected weapon in a 3D shop scene and lets the user rotate it by dragging and zoom
 * it. Setting weapon builds a new WeaponDisplay and keeps the previous one, and update slides the
 * old display out and the new one in over the configured change time, then releases the old one.
 * After a drag ends, update eases the rotation back to identity over 0.375 seconds. The
 * start-loading callback runs before each display is built, and the loaded callback is handed to
 * WeaponDisplay. freeze and unfreeze hide and show both displays before calling the base class.
 */
using System;
using System.Linq;
using UnityEngine;
using Model;

namespace WeaponUpgrades
{
	public class RenderUpgrades : RenderUpgradesScene
	{
		/// <summary>
		/// Read once when the object is built; update uses it as the length of the slide between
		/// the old and new weapon.
		/// </summary>
		float m_weaponChangeDuration = ModelSettings.get.getFloat("weaponUpgradeChangeTime");

		WeaponDisplay m_weaponDisplay;
		WeaponDisplay m_oldWeaponDisplay;
		float m_weaponChangeStart;

		Action m_shopRepresentationLoaded;
		Action m_shopRepresentationStartLoading;

		public RenderUpgrades(bool inGame, Action shopRepresentationStartLoading, Action shopRepresentationLoaded) : base(inGame)
		{
			m_shopRepresentationLoaded = shopRepresentationLoaded;
			m_shopRepresentationStartLoading = shopRepresentationStartLoading;
		}

        public bool loaded
	    {
			// False while there is no display or it is still loading; drag rotation and zoom do
			// nothing until it is true.
			get { return m_weaponDisplay != null && m_weaponDisplay.loaded; }
	    }

        /// <summary>
        /// Rebuilds the display for the same weapon and keeps the wrapper's position; update calls
        /// it only when m_dirtyWeapon is set.
        /// </summary>
        private void refreshWeapon()
        {
            if (m_weaponDisplay != null)
            {
                // Position and weapon are read first because dispose releases the display they
                // come from.
                var wrapperInsidePosition = m_weaponDisplay.wrapperOutside.transform.localPosition;
                var weapon = m_weaponDisplay.weapon;

                m_weaponDisplay.dispose();

                m_shopRepresentationStartLoading();
                m_weaponDisplay = new WeaponDisplay(weapon, properties.lensCubeMap, m_shopRepresentationLoaded);

                m_weaponDisplay.wrapperOutside.transform.localPosition = wrapperInsidePosition;
            }
        }

        private bool m_dirtyWeapon;

		public Items.Weapon weapon
		{
			set
			{
				// Reference comparison, so assigning the same weapon object again does not reload
				// it or restart the slide.
				if (m_weaponDisplay == null || !object.ReferenceEquals(m_weaponDisplay.weapon, value))
				{
					// Zoom state is reset because the new display starts at its own original
					// position.
					m_zoom = 0;
					m_zoomChangeVelocity = 0;
					m_lastZoomOutDirection = 0;
				
					// If a slide is still running, the display already sliding out is released at
					// once, so at most two displays exist.
					if (m_oldWeaponDisplay != null)
					{
						m_oldWeaponDisplay.dispose();
					}
	
					m_oldWeaponDisplay = m_weaponDisplay;
	
					if (value != null)
					{	
						m_shopRepresentationStartLoading();
						m_weaponDisplay = new WeaponDisplay(value, properties.lensCubeMap, m_shopRepresentationLoaded);
					}
					else
					{
						m_weaponDisplay = null;
					}	

					// Real time is used, so the slide runs even when the time scale is zero.
					m_weaponChangeStart = Time.realtimeSinceStartup;
				}
			}
			get
			{
				return m_weaponDisplay.weapon;
			}
		}

		public override void dispose()
		{
			// Both fields are nulled after release so a second dispose call does not release them
			// again.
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

		/// <summary>
		/// Chooses the slide direction: true sends the old weapon right and brings the new one in
		/// from the left.
		/// </summary>
		public bool scrollWeaponToRight;

		public override void update()
		{
			base.update();

            if (m_dirtyWeapon)
            {
                m_dirtyWeapon = false;

                refreshWeapon();
            }

			if (m_oldWeaponDisplay != null)
			{
				float currentTime = Time.realtimeSinceStartup;

				// After the slide, the old display is released and the new one is placed at the
				// origin; this also runs when the new weapon is null, in which case only the old
				// display is released.
				if (currentTime > m_weaponChangeStart + m_weaponChangeDuration)
				{
					m_oldWeaponDisplay.dispose();
					m_oldWeaponDisplay = null;

					if (m_weaponDisplay != null) m_weaponDisplay.position = Vector3.zero;
				}
				else
				{
					// Example: change time 0.5 s and 0.25 s elapsed gives progress 0.5.
					float progress = (currentTime - m_weaponChangeStart) / m_weaponChangeDuration;

					float toSide = scrollWeaponToRight ? -3 : 3;

					float progressAnim = Easing.ease(Easing.EasingType.EASE_OUT, progress, 1);

					// With toSide 3 the old display moves from x 0 to -3 while the new one moves
					// from x 3 to 0; at eased progress 0.5 they sit at -1.5 and 1.5.
					m_oldWeaponDisplay.wrapperPosition = Vector3.left * toSide * progressAnim;
					if (m_weaponDisplay != null) m_weaponDisplay.wrapperPosition = Vector3.right * (toSide + (-toSide) * progressAnim);
				}
			}

			// m_weaponDragEndTime is non-null only between a drag end and the end of the return
			// animation.
			if (m_weaponDragEndTime != null && m_weaponDisplay != null)
			{
				var now = Time.realtimeSinceStartup;
				if (now > m_weaponDragEndTime + m_weaponDragEnableTime)
				{
					m_weaponDisplay.wrapperOutside.transform.rotation = Quaternion.identity;
                    // Clearing it stops the return animation until the next drag ends.
                    m_weaponDragEndTime = null;
				}
				else
				{
					// Example: 0.1875 s after the drag ended, progress is 0.5 and the rotation is
					// halfway back to identity.
					var progress = (now - m_weaponDragEndTime.Value) / m_weaponDragEnableTime;
					m_weaponDisplay.wrapperOutside.transform.rotation = Quaternion.Slerp(m_weaponDragEndQuaternion, Quaternion.identity, progress);
				}
			}
		}

		Vector2 m_lastMousePosition;
		Vector2 m_rotation = Vector2.zero;

		public void onDragStart(Vector2 mousePosition)
		{
			// Angles are counted from zero and the rotation is set absolutely from them, so each
			// drag starts from the identity orientation.
			m_rotation = Vector2.zero;
			m_lastMousePosition = mousePosition;
		}

		public void onDragContinue(Vector2 mousePosition)
		{
			Vector2 delta = mousePosition - m_lastMousePosition;
			// Stored even when nothing is loaded, so the first delta after loading does not jump.
			m_lastMousePosition = mousePosition;
			
			if (loaded)
			{
				// Speed is scaled to screen height; with RotationSpeed 1 and height 1400 it is 0.5
				// degrees per pixel.
				float rotationSpeed = properties.RotationSpeed * 700.0f / Screen.height;

				// Moves under one pixel on both axes are dropped, not accumulated, since the last
				// position was already updated.
				if (Mathf.Abs(delta.x) >= 1 || Mathf.Abs(delta.y) >= 1)
				{
					m_rotation.x += delta.x * rotationSpeed;

					float middleScreenPosition = Screen.width / 2f;
					float rotationVertical = -delta.y * rotationSpeed;

					// Vertical drag becomes a roll whose strength grows with distance from the
					// screen's middle: zero at the center, full at the edges, with its sign
					// flipped on the left half.
					rotationVertical *= Mathf.Abs((mousePosition.x - middleScreenPosition) / middleScreenPosition);

					if (mousePosition.x < middleScreenPosition) {
						rotationVertical = -rotationVertical;
					}

                    //inversion
                    var rotationWrapped =  Mathf.Repeat(m_rotation.x, 360f);
                    // Between 90 and 270 degrees of yaw the weapon faces away, so the roll is
                    // inverted to keep following the drag.
                    if (rotationWrapped >= 90f && rotationWrapped <= 270f)
                    {
                        rotationVertical = -rotationVertical;
                    }
					m_rotation.y += rotationVertical;

					// Yaw turns around the camera's negated up axis and roll around its forward
					// axis; yaw is applied after roll.
					Quaternion rotationQ = Quaternion.AngleAxis(m_rotation.x, -camera.transform.up);
					Quaternion rotationV = Quaternion.AngleAxis(m_rotation.y, camera.transform.forward);

					m_weaponDisplay.wrapperOutside.transform.rotation = rotationQ * rotationV;
				}
			}
		}

		const float m_weaponDragEnableTime = 0.375f;

		Quaternion m_weaponDragEndQuaternion;
		float? m_weaponDragEndTime;

		public void onDragEnd(Vector2 mousePosition)
		{
			// The rotation at release is the start point that update slerps back to identity.
			m_weaponDragEndQuaternion = m_weaponDisplay.wrapperOutside.transform.rotation;
			m_weaponDragEndTime = Time.realtimeSinceStartup;
		}

		float m_zoom = 0;

		float m_lastZoomOutDirection = 0;
		float m_zoomChangeVelocity = 0;

        public void onZoom(float zoomOut)
		{
			if (loaded)
			{
				// Only the sign is kept; zero input counts as -1.
				float direction = ((zoomOut > 0) ? 1 : -1);

				// Reversing direction clears the smoothing velocity so the weapon does not keep
				// drifting the old way.
				if ((direction * m_lastZoomOutDirection) == -1)
				{
					m_zoomChangeVelocity = 0;
				}

				m_lastZoomOutDirection = direction;

				// The target moves one ZoomChangeDistance per unit of input from the current zoom.
				var toZoom = m_zoom + zoomOut * properties.ZoomChangeDistance;

				// delta is 0 when timeScale is 0, extremely rare case
				var dt = Mathf.Min(1, Mathf.Max(0.001f, Time.deltaTime));

				m_zoom = Mathf.SmoothDamp(m_zoom, toZoom, ref m_zoomChangeVelocity, properties.ZoomChangeSmoothTime, properties.ZoomChangeMaxSpeed, dt);
				// Clamped to the limits the display supplies.
				m_zoom = Mathf.Clamp(m_zoom, m_weaponDisplay.zoomMin, m_weaponDisplay.zoomMax);

				// Positive zoom moves the weapon away from the camera along the camera-to-pivot
				// line, negative moves it closer.
				m_weaponDisplay.wrapperOutside.transform.localPosition = m_weaponDisplay.originalPosition + (m_weaponDisplay.pivot - camera.transform.position).normalized * m_zoom;
			}
		}

		public void centerWeaponAtScreen(Vector2 center)
		{

		}

		public override void freeze()
		{
			// Both displays are hidden, including one still sliding out.
			if (m_weaponDisplay != null)
			{
				m_weaponDisplay.visible = false;
			}
			
			if (m_oldWeaponDisplay != null)
			{
				m_oldWeaponDisplay.visible = false;
			}

			base.freeze();
		}

		public override void unfreeze()
		{
			if (m_weaponDisplay != null)
			{
				m_weaponDisplay.visible = true;
			}
			
			if (m_oldWeaponDisplay != null)
			{
				m_oldWeaponDisplay.visible = true;
			}

			base.unfreeze();
		}
	}
}
