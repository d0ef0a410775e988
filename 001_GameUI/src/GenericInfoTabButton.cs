/*
 * Plain data component with the same fields as GenericInfoTab: two texts, an active and an
 * inactive button, and an ID.
 */
using UnityEngine.UI;
using UnityEngine;

public class GenericInfoTabButton : MonoBehaviour {
	public string textTitle;
	public string textDesc;
	public Button buttonActive;
	public Button buttonInactive;
	public string buttonID;
}
