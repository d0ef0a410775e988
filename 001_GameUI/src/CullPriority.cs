using UnityEngine;

/// <summary>
/// The culling priority of a location object: ManagePriorityCulling shows only the objects whose
/// Priority is at most the level the frame rate allows, so EXPENDABLE objects always stay shown.
/// </summary>
public class CullPriority : MonoBehaviour
{
	public enum EPriority
	{
		EXPENDABLE,
		NORMAL
	}

	public EPriority Priority = EPriority.EXPENDABLE;

	/// <summary>
	/// The nearest CullPriority on the object or an ancestor decides; with none at all, EXPENDABLE.
	/// </summary>
	public static EPriority calculatePriority(GameObject go)
	{
		CullPriority cullPriority = go.GetComponent<CullPriority>();
		if (cullPriority != null)
		{
			return cullPriority.Priority;
		}
		if (go.transform.parent != null)
		{
			return calculatePriority(go.transform.parent.gameObject);
		}
		return EPriority.EXPENDABLE;
	}
}
