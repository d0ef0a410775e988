namespace ClientConnection.EnumTypes {
public enum ETaskMode
{
	/// <summary>
	/// Kind of a task, from TaskGeneral.mode. Values run from 0 in the order written.
	/// </summary>
	FREEHUNT,
	RUNHUNT,
	DUEL,
	BOSS,
	ENCOUNTER,
	COMMISSION,
	LICENCE,
	SHOP,
	REWARD,
	CHALLENGE_UNLOCK
}
}
