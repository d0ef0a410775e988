using System;
using UnityEngine;

/// <summary>
/// Walks the player's object on the ground: each frame its velocity turns toward
/// inputMoveDirection at the movement's speeds, at most maxGroundAcceleration faster, and the
/// object is moved by it (through its CharacterController when it has one).
/// </summary>
public class CharacterMotor : MonoBehaviour
{
	[Serializable]
	public class CharacterMotorMovement
	{
		public float maxForwardSpeed = 3.0f;
		public float maxSidewaysSpeed = 3.0f;
		public float maxBackwardsSpeed = 3.0f;
		public float maxGroundAcceleration = 30.0f;

		[NonSerialized]
		public Vector3 velocity;
		/// <summary>
		/// The velocity the object moved by in the last frame, the platform's included.
		/// </summary>
		[NonSerialized]
		public Vector3 frameVelocity = Vector3.zero;
	}

	[Serializable]
	public class CharacterMotorMovingPlatform
	{
		[NonSerialized]
		public Vector3 platformVelocity;
	}

	public CharacterMotorMovement movement = new CharacterMotorMovement();
	public CharacterMotorMovingPlatform movingPlatform = new CharacterMotorMovingPlatform();

	/// <summary>
	/// World direction to walk in, length 0..1; set by FPSInputController.
	/// </summary>
	[NonSerialized]
	public Vector3 inputMoveDirection = Vector3.zero;

	void Update()
	{
		Vector3 change = desiredVelocity() - movement.velocity;
		float maxChange = movement.maxGroundAcceleration * Time.deltaTime;
		if (change.magnitude > maxChange)
		{
			change = change.normalized * maxChange;
		}
		movement.velocity += change;
		movement.frameVelocity = movement.velocity + movingPlatform.platformVelocity;

		Vector3 delta = movement.frameVelocity * Time.deltaTime;
		CharacterController controller = GetComponent<CharacterController>();
		if (controller != null)
		{
			controller.Move(delta);
		}
		else
		{
			transform.position += delta;
		}
	}

	/// <summary>
	/// The input direction scaled, in the object's own axes, by the forward, backward and sideways
	/// speeds; kept on the ground plane.
	/// </summary>
	private Vector3 desiredVelocity()
	{
		Vector3 local = Quaternion.Inverse(transform.rotation) * inputMoveDirection;
		local.x *= movement.maxSidewaysSpeed;
		local.z *= local.z > 0 ? movement.maxForwardSpeed : movement.maxBackwardsSpeed;
		Vector3 world = transform.rotation * local;
		world.y = 0;
		return world;
	}
}
