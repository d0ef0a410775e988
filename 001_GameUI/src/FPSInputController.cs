using UnityEngine;

/// <summary>
/// Hands the player's walk input (Player sets directionVector from the axes: x sideways, z
/// forward) to the CharacterMotor, turned to where the object faces.
/// </summary>
[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour
{
	public Vector3 directionVector = Vector3.zero;

	private CharacterMotor m_motor;

	void Awake()
	{
		m_motor = GetComponent<CharacterMotor>();
	}

	void Update()
	{
		Vector3 direction = directionVector;
		// Diagonal input is no faster than straight input.
		if (direction.magnitude > 1)
		{
			direction = direction.normalized;
		}
		m_motor.inputMoveDirection = transform.rotation * direction;
	}
}
