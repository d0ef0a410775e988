/// <summary>
/// Three button styles, valued 0, 1 and 2 in declaration order.
/// </summary>
public enum ButtonStyle
{
	Green,
	Yellow,
	BigGreenMode
}
