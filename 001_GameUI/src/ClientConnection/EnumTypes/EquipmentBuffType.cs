namespace ClientConnection.EnumTypes {
public enum EquipmentBuffType
{
	/// <summary>
	/// Buff an equipment item gives. Values run from 0 in the order written.
	/// </summary>
	SLOW_TIME,
	X_RAY
}
}
