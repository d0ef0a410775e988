/*
 * Plain data component: Inspector-set title and description text, an active and an inactive
 * button, and a string ID.
 */
using UnityEngine.UI;
using UnityEngine;

public class GenericInfoTab : MonoBehaviour {
	public string textTitle;
	public string textDesc;
	public Button buttonActive;
	public Button buttonInactive;
	public string buttonID;
}
