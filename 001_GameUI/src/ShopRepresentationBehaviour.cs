using UnityEngine;

/// <summary>
/// The zoom range of a weapon's shop representation in the weapon upgrade screen.
/// </summary>
public class ShopRepresentationBehaviour : MonoBehaviour
{
	public float WeaponUpgradeZoomMin;
	public float WeaponUpgradeZoomMax;
}
