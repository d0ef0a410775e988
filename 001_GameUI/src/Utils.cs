using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Small helpers shared by every part of the client: loading from Resources, destroying,
/// range mapping, strings and paths.
/// </summary>
public static class Utils
{
	/// <summary>
	/// Loads an asset from Resources. A missing asset is logged as an error unless nullWhenMissing.
	/// </summary>
	public static T ResourcesLoad<T>(string path, bool nullWhenMissing = false) where T : UnityEngine.Object
	{
		T result = Resources.Load<T>(path);
		if (result == null && !nullWhenMissing)
		{
			Log.Error("Cannot load resource " + typeof(T).Name + ": " + path);
		}
		return result;
	}

	/// <summary>
	/// Destroys the object, if any, and clears the reference.
	/// </summary>
	public static void destroySmart<T>(ref T obj) where T : UnityEngine.Object
	{
		if (obj != null)
		{
			UnityEngine.Object.Destroy(obj);
			obj = null;
		}
	}

	public static void Assert(bool condition, string message = "Assertion failed")
	{
		if (!condition)
		{
			Log.Error(message);
		}
	}

	/// <summary>
	/// Maps value linearly from [fromMin, fromMax] to [toMin, toMax], unclamped.
	/// </summary>
	public static float MapRange(float value, float fromMin, float fromMax, float toMin, float toMax)
	{
		return toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin);
	}

	public static float MapRange(float value, MinMax from, float toMin, float toMax)
	{
		return MapRange(value, from.Min, from.Max, toMin, toMax);
	}

	/// <summary>
	/// As MapRange, with the result kept between toMin and toMax.
	/// </summary>
	public static float MapRangeClamp(float value, float fromMin, float fromMax, float toMin, float toMax)
	{
		float t = Mathf.Clamp01((value - fromMin) / (fromMax - fromMin));
		return toMin + t * (toMax - toMin);
	}

	public static float MapRangeClamp(float value, MinMax from, float toMin, float toMax)
	{
		return MapRangeClamp(value, from.Min, from.Max, toMin, toMax);
	}

	/// <summary>
	/// Lerps from from to to, the result kept within [from, to] (for from &lt;= to).
	/// </summary>
	public static float LerpClamp(float from, float to, float t)
	{
		return Mathf.Clamp(from + (to - from) * t, from, to);
	}

	/// <summary>
	/// As LerpClamp for a falling range (from &gt; to): the result kept within [to, from].
	/// </summary>
	public static float LerpClampInversed(float from, float to, float t)
	{
		return Mathf.Clamp(from + (to - from) * t, to, from);
	}

	public static Quaternion QuaternionEuler(float x, float y, float z)
	{
		return Quaternion.Euler(x, y, z);
	}

	public static Quaternion QuaternionEuler(Vector3 euler)
	{
		return Quaternion.Euler(euler.x, euler.y, euler.z);
	}

	/// <summary>
	/// A random point on the horizontal circle of the given radius around the origin.
	/// </summary>
	public static Vector3 RandomOnCircle(float radius)
	{
		float angle = UnityEngine.Random.Range(0f, 2f * Mathf.PI);
		return new Vector3(Mathf.Cos(angle) * radius, 0f, Mathf.Sin(angle) * radius);
	}

	/// <summary>
	/// Turns direction by a random angle of at most angle degrees, to a random side.
	/// </summary>
	public static Vector3 skewDirection(this Vector3 direction, float angle)
	{
		Vector3 side = Vector3.Cross(direction, Vector3.up);
		if (side.sqrMagnitude < 1e-6f)
		{
			side = Vector3.Cross(direction, Vector3.right);
		}
		Vector3 skewed = Quaternion.AngleAxis(UnityEngine.Random.Range(0f, angle), side) * direction;
		return Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), direction) * skewed;
	}

	/// <summary>
	/// A random item of the list; default (null) for an empty list.
	/// </summary>
	public static T RandomItem<T>(this IList<T> list)
	{
		int index;
		return list.RandomItem(out index);
	}

	/// <summary>
	/// As RandomItem, also giving the item's index (-1 for an empty list).
	/// </summary>
	public static T RandomItem<T>(this IList<T> list, out int index)
	{
		if (list.Count == 0)
		{
			index = -1;
			return default(T);
		}
		index = UnityEngine.Random.Range(0, list.Count);
		return list[index];
	}

	/// <summary>
	/// Splits text at the first separator: "4.99" at "." gives "4" and "99". Without the
	/// separator first is the whole text, second is empty, and false is returned.
	/// </summary>
	public static bool splitInTwo(string text, string separator, out string first, out string second)
	{
		int index = text == null ? -1 : text.IndexOf(separator, StringComparison.Ordinal);
		if (index < 0)
		{
			first = text;
			second = string.Empty;
			return false;
		}
		first = text.Substring(0, index);
		second = text.Substring(index + separator.Length);
		return true;
	}

	/// <summary>
	/// Joins two Resources paths with a single '/'.
	/// </summary>
	public static string combinePath(string first, string second)
	{
		if (string.IsNullOrEmpty(first))
		{
			return second;
		}
		if (string.IsNullOrEmpty(second))
		{
			return first;
		}
		return first.TrimEnd('/') + "/" + second.TrimStart('/');
	}

	/// <summary>
	/// "Name: a, b, c\n"; empty when the list is null or empty.
	/// </summary>
	public static string listToString<T>(string name, IList<T> list)
	{
		if (list == null || list.Count == 0)
		{
			return string.Empty;
		}
		List<string> items = new List<string>();
		foreach (T item in list)
		{
			items.Add(item == null ? "null" : item.ToString());
		}
		return name + ": " + string.Join(", ", items.ToArray()) + "\n";
	}

	/// <summary>
	/// "Name: value\n"; empty when the value is not set.
	/// </summary>
	public static string optionalToString<T>(string name, T? value) where T : struct
	{
		return value.HasValue ? name + ": " + value.Value + "\n" : string.Empty;
	}

	/// <summary>
	/// "#8ad40b", "8ad40b" or with alpha "#8ad40bff".
	/// </summary>
	public static Color hexToColor(string hex)
	{
		string h = hex.TrimStart('#');
		byte r = Convert.ToByte(h.Substring(0, 2), 16);
		byte g = Convert.ToByte(h.Substring(2, 2), 16);
		byte b = Convert.ToByte(h.Substring(4, 2), 16);
		byte a = h.Length >= 8 ? Convert.ToByte(h.Substring(6, 2), 16) : (byte)255;
		return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
	}

	/// <summary>
	/// False while the screen is too small to lay out (e.g. a minimised window).
	/// </summary>
	public static bool checkScreenSizeSensible()
	{
		return Screen.width > 16 && Screen.height > 16;
	}

	/// <summary>
	/// Files of folder matching the pattern, with '/' as separator; an absent folder gives none.
	/// </summary>
	public static string[] directoryGetFiles(string folder, string searchPattern, bool recursive)
	{
		if (!Directory.Exists(folder))
		{
			return new string[0];
		}
		string[] files = Directory.GetFiles(folder, searchPattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
		for (int i = 0; i < files.Length; i++)
		{
			files[i] = files[i].Replace('\\', '/');
		}
		return files;
	}

	/// <summary>
	/// The query parameters of an url: "a://b?x=1&amp;y=2" gives {x:1, y:2}.
	/// </summary>
	public static Dictionary<string, string> GetUrlParams(string url)
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		int query = url.IndexOf('?');
		if (query < 0)
		{
			return result;
		}
		foreach (string pair in url.Substring(query + 1).Split('&'))
		{
			if (pair.Length == 0)
			{
				continue;
			}
			int eq = pair.IndexOf('=');
			string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
			string value = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1));
			result[key] = value;
		}
		return result;
	}

	/// <summary>
	/// Waits the given seconds of real time, regardless of Time.timeScale.
	/// </summary>
	public static IEnumerator waitUnscaled(float seconds)
	{
		float end = Time.realtimeSinceStartup + seconds;
		while (Time.realtimeSinceStartup < end)
		{
			yield return null;
		}
	}

	/// <summary>
	/// yield return new Utils.WaitUnscaled(1f): waits the seconds of real time.
	/// </summary>
	public class WaitUnscaled : CustomYieldInstruction
	{
		private float m_end;

		public WaitUnscaled(float seconds)
		{
			m_end = Time.realtimeSinceStartup + seconds;
		}

		public override bool keepWaiting
		{
			get { return Time.realtimeSinceStartup < m_end; }
		}
	}
}
