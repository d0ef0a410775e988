/*
 * UI contract that gives a center point as a Unity Vector2.
 */
using UnityEngine;

public interface ICenterUI
{
	Vector2 Center();
}
