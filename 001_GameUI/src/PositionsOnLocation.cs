/*
 * Serialized player start positions for a location. Each holds a pose string plus horizontal and
 * vertical rotation limits clamped by Range in the inspector. A lookup by index uses this list
 * when the index is in range. Otherwise it falls back to the matching fields of a
 * LocationBehaviour on the same object, and a default pose when there is none.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PositionsOnLocation : MonoBehaviour
{
	[Serializable]
	public class PlayerPosition
	{
		public string initialPositionRotation;
		[Range (0.0f, 360.0f)]
		public float RotationMin;
		[Range (0.0f, 360.0f)]
		public float RotationMax = 360;
		[Range (-90.0f, 0.0f)]
		public float VerticalRotationMin = -60;
		[Range (0.0f, 90.0f)]
		public float VerticalRotationMax = 60;
	}

	[SerializeField]
	public List<PlayerPosition> playerPositions = new List<PlayerPosition>();

	/// <summary>
	/// An index at or past Count falls back; a negative index still passes the check and makes the
	/// list indexer throw.
	/// </summary>
	public PlayerPosition findPlayerPosition(int positionIndex)
	{
		if (playerPositions.Count > positionIndex)
		{
			return playerPositions[positionIndex];
		}

		return findPositionInLocationBehaviours(gameObject);
	}

	public static PlayerPosition findPlayerPosition(GameObject go, int positionIndex)
	{
		var pos = go.GetComponent<PositionsOnLocation>();
		if (pos != null)
		{
			return pos.findPlayerPosition(positionIndex);
		}

		// for old scenes which don't have PositionsOnLocation yet
		return findPositionInLocationBehaviours(go);
	}

	private static PlayerPosition findPositionInLocationBehaviours(GameObject go)
	{
		// Returned unchanged when the object has no LocationBehaviour.
		var ret = new PlayerPosition { initialPositionRotation = "0 0 0 0 0 0" };

		// for old scenes which don't have PositionsOnLocation yet
		var lbs = new List<LocationBehaviour>();
		go.GetComponents<LocationBehaviour>(lbs);

		// Copies each behaviour in turn and stops at the first enabled one, so the result comes
		// from the first enabled behaviour, or from the last one if none is enabled.
		for (int i = 0; i < lbs.Count; i++)
		{
			ret.initialPositionRotation = lbs[i].InitialPositionRotation;
			ret.RotationMin = lbs[i].RotationMin;
			ret.RotationMax = lbs[i].RotationMax;
			ret.VerticalRotationMin = lbs[i].VerticalRotationMin;
			ret.VerticalRotationMax = lbs[i].VerticalRotationMax;

			if (lbs[i].enabled)
			{
				break;
			}
		}

		return ret;
	}

	public int playerPositionIndex { get { return m_playerPositionIndex; } }

	private int m_playerPositionIndex = 0;

}
