/// <summary>
/// Two HUD debug kinds, Hit valued 0 and Held valued 1.
/// </summary>
public enum HudDebugType
{
	Hit,
	Held
}
