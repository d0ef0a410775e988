/*
 * Forwards a string event parameter to the assigned callback delegate.
 */
using UnityEngine;

public class AnimationCallback : MonoBehaviour
{
    public System.Action<string> callback;

    public void call(string param)
    {
        callback(param);
    }
}
