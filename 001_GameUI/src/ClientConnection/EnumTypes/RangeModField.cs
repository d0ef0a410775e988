namespace ClientConnection.EnumTypes {
public enum RangeModField
{
	/// <summary>
	/// Weapon range field that a modifier changes. Values run from 0 in the order written.
	/// </summary>
	R1,
	R2,
	R2FACTOR
}
}
