/*
 * Stores per-object visibility for player positions 0 to 7 and converts it to an 8-bit mask in
 * which bit i means position i, so visible_0 and visible_3 give 1 + 8 = 9. Any other position
 * index, and any object without this component, counts as visible. calculateVisibilityMask takes
 * the mask from the nearest object up the hierarchy that has the component, or the full mask 255
 * when none has it.
 */
using UnityEngine;

public class VisibleOnLocation : MonoBehaviour {

	public bool visible_0;
	public bool visible_1;
	public bool visible_2;
	public bool visible_3;
	public bool visible_4;
	public bool visible_5;
	public bool visible_6;
	public bool visible_7;

	public bool isVisibleFromPlayer(int positionIndex) {
		switch (positionIndex) {
		case 0: return visible_0;
		case 1: return visible_1;
		case 2: return visible_2;
		case 3: return visible_3;
		case 4: return visible_4;
		case 5: return visible_5;
		case 6: return visible_6;
		case 7: return visible_7;
		default: return true;
		}
	}

	public static bool isObjectVisibleFromPlayer(GameObject go, int positionIndex) {
		VisibleOnLocation visibility = go.GetComponent<VisibleOnLocation>();
		if (visibility != null) {
			return visibility.isVisibleFromPlayer(positionIndex);
		} else {
			return true;
		}
	}

	public int getVisibilityMask() {
		return 1 * (visible_0 ? 1 : 0) + (visible_1 ? 2 : 0) + (visible_2 ? 4 : 0) + (visible_3 ? 8 : 0) + 
			(visible_4 ? 16 : 0) + (visible_5 ? 32 : 0) + (visible_6 ? 64 : 0) + (visible_7 ? 128 : 0);
	}

	/// <summary>
	/// Only the low eight bits are read, so 256 hides every position.
	/// </summary>
	public void setVisibilityMask(int mask) {
		visible_0 = ((mask & 1) == 1);
		visible_1 = ((mask & 2) == 2);
		visible_2 = ((mask & 4) == 4);
		visible_3 = ((mask & 8) == 8);
		visible_4 = ((mask & 16) == 16);
		visible_5 = ((mask & 32) == 32);
		visible_6 = ((mask & 64) == 64);
		visible_7 = ((mask & 128) == 128);
	}

	public static int getFullMask() {
		return 255;
	}

	public static int calculateVisibilityMask(GameObject go) {
		VisibleOnLocation visibility = go.GetComponent<VisibleOnLocation>();
		if (visibility != null) {
			return visibility.getVisibilityMask();
		} else {
			if (go.transform.parent != null) {
				return calculateVisibilityMask(go.transform.parent.gameObject);
			} else {
				return getFullMask();
			}
		}
	}
}
