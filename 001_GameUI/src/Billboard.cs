/*
 * Unity component that turns its object every frame to face the camera taken from StartGame at
 * Awake. The object's chosen local axis stays aligned with the matching camera axis.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
	public enum Axis { up, down, left, right, forward, back}
	public bool        reverseFace    = false;           // Use this if the image is appearing reverse
	public Axis        axis           = Axis.up;             // The axis that the transform is facing.

	private Camera referenceCamera;
	
	public Vector3 GetAxis(Axis refAxis)
	{
		switch(refAxis) {
		case Axis.down:
			return Vector3.down;
		case Axis.forward:
			return Vector3.forward;
			
		case Axis.back:
			return Vector3.back;
			
		case Axis.left:
			return Vector3.left;
			
		case Axis.right:
			return Vector3.right;
			
		}
		
		// Axis.up, and any value not matched above, yields up.
		return Vector3.up;
	}
	
	void  Awake()
	{
		// If StartGame has no instance at Awake, the camera stays null and Update does nothing.
		if(StartGame.Get != null && referenceCamera == null)
			referenceCamera = StartGame.Get.MainCamera.GetComponent<Camera>();
	}
	
	void  Update()
	{
		if (referenceCamera != null)
		{
			// The look target is one unit from the object along the camera's back direction, so
			// the object's +Z points toward the camera side. With reverseFace, it points the way
			// the camera looks.
			var targetPos = transform.position + referenceCamera.transform.rotation * (reverseFace ? Vector3.forward : Vector3.back);
			var targetOrientation = referenceCamera.transform.rotation * GetAxis(axis);

			transform.LookAt(targetPos, targetOrientation);
		}
	}
}
