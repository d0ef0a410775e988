/// <summary>
/// Three Bezier control point modes, Free (0), Aligned (1) and Mirrored (2).
/// </summary>
public enum BezierControlPointMode {
	Free,
	Aligned,
	Mirrored
}
