/*
 * Integer 2D point with value equality, rounding from Vector2 and component-wise max and min, each
 * returning a new value.
 */
using UnityEngine;

// simplified version the UnityEngine's Vector2Int
public struct Vector2Int
{
    public int x;
    public int y;

    public Vector2Int(int a_x, int a_y)
    {
        x = a_x;
        y = a_y;
    }

    public override bool Equals(object obj)
    {
        if (!(obj is Vector2Int))
            return false;
        
        var rct = (Vector2Int)obj;
        return (rct.x == x) && (rct.y == y);
    }

    public override int GetHashCode()
    {
        // Equal points hash alike, but distinct ones can collide: (13,0) and (0,7) both give 91.
        return x * 7 + y * 13;
    }

    public override string ToString()
    {
        return string.Format($"({x}, {y})");
    }

    static public Vector2Int round(Vector2 v)
    {
        // Halves round to the even integer, so (2.5, 3.5) becomes (2, 4).
        return new Vector2Int(Mathf.RoundToInt(v.x), Mathf.RoundToInt(v.y));
    }

    /// <summary>
    /// Raises each component to at least the bound: (3,8).max(5,5) gives (5,8).
    /// </summary>
    public Vector2Int max(int a_x, int a_y)
    {
        return new Vector2Int(Mathf.Max(x, a_x), Mathf.Max(y, a_y));
    }

    public Vector2Int min(int a_x, int a_y)
    {
        return new Vector2Int(Mathf.Min(x, a_x), Mathf.Min(y, a_y));
    }

	public static bool operator ==(Vector2Int a, Vector2Int b)
	{
		return (a.x == b.x) && (a.y == b.y);
	}

	public static bool operator !=(Vector2Int a, Vector2Int b)
	{
		return !(a == b);
	}
}
