using UnityEngine;

/// <summary>
/// Marks a renderer of a model as part of its visible body: Extensions.renderersBounds unites the
/// bounds of the enabled ones (hit info and wounds are placed by them).
/// </summary>
public class TrackedRenderer : MonoBehaviour
{
	/// <summary>
	/// The world bounds of the renderer on this object; empty at the object's position without one.
	/// </summary>
	public Bounds bounds
	{
		get
		{
			Renderer rendererOfObject = GetComponent<Renderer>();
			return rendererOfObject != null ? rendererOfObject.bounds : new Bounds(transform.position, Vector3.zero);
		}
	}
}
