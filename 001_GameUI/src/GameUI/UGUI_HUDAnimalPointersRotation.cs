using UGUI;
using UnityEngine;

namespace GameUI
{
	public partial class UGUI_HUDAnimalPointers
	{
		/// <summary>
		/// Where an animal's arrow stands and where it points. screen_position is the offset from
		/// the centre of the overlay in pixels, y upwards, of the point calculateScreenPosition
		/// gives (on screen: the animal itself; off screen: the screen border on the animal's
		/// side). rotation is in radians, clockwise from up, along the animal's direction in
		/// camera space (x right, y up); an animal behind the camera is pointed at sideways.
		/// alpha is the arrow's own opacity, full here; the fades are applied on top of it.
		/// </summary>
		private void calculateScreenRotation(Vector3 in_camera_position, Vector3 viewport_position, out float rotation, out Vector2 screen_position, out float alpha)
		{
			Vector2 screen_point = calculateScreenPosition(viewport_position);
			screen_position = new Vector2((screen_point.x - 0.5f) * width, (screen_point.y - 0.5f) * height);

			if (viewport_position.z <= 0.0001f)
			{
				rotation = screen_position.x >= 0f ? Mathf.PI * 0.5f : -Mathf.PI * 0.5f;
			}
			else
			{
				rotation = Mathf.Atan2(in_camera_position.x, in_camera_position.y);
			}

			alpha = 1f;
		}
	}
}
