namespace ClientConnection.EnumTypes {
public enum PlayerGender
{
	/// <summary>
	/// Gender of the player. Values run from 0 in the order written.
	/// </summary>
	MALE,
	FEMALE,
	OTHER
}
}
