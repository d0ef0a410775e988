using UnityEngine;

/// <summary>
/// The lens of a weapon's scope: it knows whether its weapon aims, and its renderer reflects a
/// cube map.
/// </summary>
public class ScopeLens : MonoBehaviour
{
	public bool aiming;

	public void setLensCubeMap(Cubemap cubeMap)
	{
		Renderer lensRenderer = GetComponent<Renderer>();
		if (lensRenderer != null)
		{
			lensRenderer.material.SetTexture("_Cube", cubeMap);
		}
	}
}
