namespace ClientConnection.EnumTypes {
public enum PersonalRecord
{
	/// <summary>
	/// Period of a personal record. Values run from 0 in the order written.
	/// </summary>
	EVER,
	MONTHLY
}
}
