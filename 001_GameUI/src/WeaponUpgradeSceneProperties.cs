using UnityEngine;
using Model;

/// <summary>
/// Values tuned in the inspector for the weapon upgrade scene; the defaults below apply unless the
/// scene overrides them.
/// </summary>
public class WeaponUpgradeSceneProperties : MonoBehaviour
{
    public Cubemap lensCubeMap;
    public float ZoomChangeMaxSpeed = 5f;                 //Zoom Speed
    public float ZoomChangeDistance = 2f;                //Weapon forward shift
    public float ZoomChangeSmoothTime = .25f;            //Transition smoothness
    public float RotationSpeed = 0.2f;                 //Rotation speed for the gun when we drag on the screen.

	void OnDestroy()
	{
	}
}
