/// <summary>
/// Two view modes: Fps (0), the default, and FpsZoom (1).
/// </summary>
public enum ModeType
{
	Fps,
	FpsZoom
}
