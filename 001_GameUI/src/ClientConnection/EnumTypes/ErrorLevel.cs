namespace ClientConnection.EnumTypes {
public enum ErrorLevel
{
	/// <summary>
	/// Level of an ErrorResponse. Values run from 0 in the order written.
	/// </summary>
	INFO,
	WARNING
}
}
