/*
 * Turns mouse axis input into camera rotation. Update reads both axes, and applySensibleMouseMove
 * rejects implausible jumps by comparing them with the previous accepted input.
 * applyValidMouseMove scales and limits the input, accumulates yaw in RotationX and pitch in
 * RotationY, and builds a target quaternion. Update then applies that target directly or slerps
 * toward it. SetRotation resets the target and angles from a given rotation, and
 * getRotationPercent reports where RotationX lies within horizontal limits that may wrap past 0.
 */
using Model;

public class MouseLook
{
	public const float DefaultVerticalRotationMin = -60F;
	public const float DefaultVerticalRotationMax = 60F;
	
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;
	
	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = DefaultVerticalRotationMin;
	public float maximumY = DefaultVerticalRotationMax;

	public float testMaxDeltaMagnitude;

	// Input up to this absolute value on both axes is always accepted.
	public float alwaysValidMove = float.MaxValue;

	// Maximum factor by which the input may grow compared to the previous input.
	public float maxSensibleChange = float.MaxValue;

	// Whether rejected moves keep the previous input as reference.
	public bool validityStrict = true;

	// Rotation of axis as euler angles in degrees, sensitive to the rotation axis.
	public float RotationX;
	// Rotation of axis as euler angles in degrees, relative to the camera.
	public float RotationY;
	public float RotationZ;

	public float ShakeX;
	public float ShakeY;
	public float ShakeFactor;

	/// <summary>
	/// With wrapped limits minimumX 300 and maximumX 60, RotationX 30 gives drot 90 and arot 120,
	/// so 75 percent. With the default -360 to 360 limits, RotationX 0 gives 50.
	/// </summary>
	public float getRotationPercent()
	{
		float drot = 0f;
		float arot = 0f;

		if (minimumX < maximumX)
		{
			drot = RotationX - minimumX;
			arot = maximumX - minimumX;
		}
		else 
		{
			if (minimumX > 0)
			{
				if (RotationX >= minimumX)
				{
					drot = RotationX - minimumX;
					arot = 360 + maximumX - minimumX;
				}
				else
				{
					drot = 360 + RotationX - minimumX;
					arot = 360 + maximumX - minimumX;
				}

				return 100 * drot / arot;
			}

			if (RotationX >= minimumX)
			{
				drot = RotationX - minimumX;
				arot = 360 + maximumX - minimumX;
			}
			else
			{
				drot = 360 + RotationX - minimumX;
				arot = 360 + maximumX - minimumX;
			}
		}

		return UnityEngine.Mathf.Abs(drot * 100 / arot);
	}

	public bool smooth;
	public float smoothTime;

	// If 'true' require both the same signs and a non-extreme change, instead of either one.
	public bool maxSensibleChangeCheckSign;

	public void SetRotation(UnityEngine.Transform transform, UnityEngine.Quaternion rotation)
	{
		m_targetRotation = rotation;
		transform.rotation = rotation;

		RotationX = transform.localEulerAngles.y;
		// localEulerAngles.x lies in [0,360), so an x of 350 becomes a RotationY of 10 and an x of
		// 20 becomes -20; positive RotationY means looking up, matching the negation in the target
		// quaternion.
		if (transform.localEulerAngles.x > 180F){
			RotationY = 360 - transform.localEulerAngles.x;
		}
		else{
			RotationY = -transform.localEulerAngles.x;
		}
		RotationZ = transform.localEulerAngles.z;
	}

	public void ApplyShake()
	{
		// Makes the pending shake part of the angles for good, whereas the target quaternion only
		// offsets by the shake without consuming it.
		RotationX += ShakeX * ShakeFactor;
		RotationY += ShakeY * ShakeFactor;
		ShakeX = 0;
		ShakeY = 0;
		ShakeFactor = 1f;
	}

	public float AxisYRotationDelta;
	public float axisXRotationDelta;

	private UnityEngine.Quaternion m_targetRotation;

	public string filterLog {
		get {
			return "Mouse look filtering not compiled in, define FILTER_MOUSE_INPUT in MouseLook.cs";
		}
	}

	public void Update(UnityEngine.Transform transform)
	{
		UnityEngine.Vector2 input = new UnityEngine.Vector2(
			GameInput.InputManager.instance.getAxis(GameInput.Inputs.Axises.MOUSE_X),
			GameInput.InputManager.instance.getAxis(GameInput.Inputs.Axises.MOUSE_Y)
		);
		
		if (input.magnitude > testMaxDeltaMagnitude)
		{
			testMaxDeltaMagnitude = input.magnitude;
		}
		applySensibleMouseMove(input);

		if (smooth)
		{
			// Slerp clamps its factor, so once deltaTime divided by nonPausedTimeScale and
			// smoothTime reaches 1 the rotation snaps to the target.
			transform.localRotation = UnityEngine.Quaternion.Slerp(transform.localRotation, m_targetRotation, UnityEngine.Time.deltaTime / LetsHuntGUI.Get.nonPausedTimeScale / smoothTime);
		}
		else
		{
			transform.localRotation = m_targetRotation;
		}
	}

	private UnityEngine.Vector2 m_previousInput;

	private void applySensibleMouseMove(UnityEngine.Vector2 input)
	{
		// Mathf.Sign returns 1 for 0, so a zero axis counts as positive.
		bool sameSigns = UnityEngine.Mathf.Sign(m_previousInput.x) == UnityEngine.Mathf.Sign(input.x) && UnityEngine.Mathf.Sign(m_previousInput.y) == UnityEngine.Mathf.Sign(input.y);
		// With maxSensibleChange 3 and a previous x of 2, an x of 7 is extreme; after a previous
		// zero on an axis, any nonzero value on that axis is extreme.
		bool nonExtreme = UnityEngine.Mathf.Abs(input.x) <= UnityEngine.Mathf.Abs(m_previousInput.x) * maxSensibleChange && UnityEngine.Mathf.Abs(input.y) <= UnityEngine.Mathf.Abs(m_previousInput.y) * maxSensibleChange;
		bool smallMove = UnityEngine.Mathf.Abs(input.x) <= alwaysValidMove && UnityEngine.Mathf.Abs(input.y) <= alwaysValidMove;

		bool claim;
		if (maxSensibleChangeCheckSign)
		{
			claim = sameSigns && nonExtreme;
		}
		else
		{
			claim = sameSigns || nonExtreme;
		}
		// With the default alwaysValidMove of float.MaxValue, every finite input is accepted.
		if (smallMove || claim)
		{
			applyValidMouseMove(input);
			m_previousInput = input;
		}
		else if (validityStrict == false)
		{
			// A rejected input still becomes the reference here, so a large move that repeats on
			// the next frame can pass the comparison.
			m_previousInput = input;
		}
	}

	private void applyValidMouseMove(UnityEngine.Vector2 input)
	{
		input.x *= sensitivityX;
		input.y *= sensitivityY;
		
		// The scaled yaw step per call is held within the vertical limits, -60 to 60 degrees.
		if (input.x < 0)
		{
			input.x = UnityEngine.Mathf.Max(input.x, DefaultVerticalRotationMin);
		}
		else
		{
			input.x = UnityEngine.Mathf.Min(input.x, DefaultVerticalRotationMax);
		}
		
		RotationX += input.x;
		

		if (minimumX < maximumX)
		{
			// Does not work when it goes around.
			RotationX = UnityEngine.Mathf.Clamp(RotationX, minimumX, maximumX);
		}
		else
		{
			// Solve focus problems when the other side is focussed.
			if (RotationX <= (minimumX + maximumX) / 2F)
			{
				// For wrapped limits 300 and 60, the midpoint is 180: 70 is pulled down to 60 and
				// 250 up to 300, while 30 and 330 stay.
				RotationX = UnityEngine.Mathf.Min(RotationX, maximumX);
			}
			else
			{
				RotationX = UnityEngine.Mathf.Max(RotationX, minimumX);
			}
		}
		
		// Wraps into [0,360) after limiting, so -10 becomes 350.
		RotationX = UnityEngine.Mathf.Repeat(RotationX, 360);
		RotationY += input.y;
		RotationY = UnityEngine.Mathf.Clamp(RotationY, minimumY, maximumY);

		// Holds the step after scaling and limiting, with the yaw sign inverted.
		AxisYRotationDelta = -input.x;
		axisXRotationDelta = input.y;

		m_targetRotation = UnityEngine.Quaternion.Euler(-RotationY - ShakeY * ShakeFactor, RotationX + ShakeX * ShakeFactor, RotationZ);
	}

	public void begForMouseLook()
	{
	}

	public void debugRender(UnityEngine.Material mat)
	{
	}
}
