using UnityEngine;

/// <summary>
/// The settings a weapon prefab carries for its reload animation and sounds, and where the weapon
/// stands in the weapon upgrade screen when its prefab has no ShopRepresentationBehaviour.
/// </summary>
public class WeaponBehaviour : MonoBehaviour
{
	// With false the reload animation runs once however many rounds are reloaded.
	public bool AnimationReloadPerBullet = true;

	// The Reload sound plays once per round with true, else once for the whole reload.
	public bool SoundReloadPerBullet = true;
	public float SoundReloadDelay;
	public float SoundReloadEndDelay;

	public Vector3 WeaponUpgradePosition;
	public float WeaponUpgradeZoomMin;
	public float WeaponUpgradeZoomMax;

	public void copyWeaponUpgradeToTransform()
	{
		transform.localPosition = WeaponUpgradePosition;
	}
}
