/*
 * Plays the chosen GUI sound through the sound manager whenever the Button on the same GameObject
 * is clicked; the listener is hooked up in Start.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]	
public class ButtonSound : MonoBehaviour {

	public Sounds.GUISound sound = Sounds.GUISound.BUTTON_DOWN;

	// Use this for initialization
	void Start () {
	
		Button btn = GetComponent<Button>();
		btn.onClick.AddListener(playSound);

	}

	void playSound()
	{
		Sounds.SoundsManager.Get.playGUISound(sound);
	}

}
