/// <summary>
/// Three brush types, CONSTANT (0), LINEAR (1) and EXP (2).
/// </summary>
public enum BrushType {
	CONSTANT,
	LINEAR,
	EXP
}
