namespace ClientConnection.EnumTypes {
public enum ShootingTarget
{
	/// <summary>
	/// Where a shot hit an animal. Values run from 0 in the order written.
	/// </summary>
	BODY,
	LUNG,
	HEART,
	HEAD,
	BRAIN
}
}
