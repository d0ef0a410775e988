/*
 * Forwards an animation event to one optional listener delegate; without a listener the event is
 * ignored.
 */
using UnityEngine;

public class AnimationEventCallback : MonoBehaviour
{
    public delegate void OnEventListener();
    public OnEventListener listener;

	void Start () {
	
	}
	
	void Update () {
	}

    public void onAnimationEvent()
    {
        if (listener != null) listener();
    }
}
