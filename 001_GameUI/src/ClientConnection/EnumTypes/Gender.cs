namespace ClientConnection.EnumTypes {
public enum Gender
{
	/// <summary>
	/// Gender of an animal. Values run from 0 in the order written.
	/// </summary>
	MALE,
	FEMALE
}
}
