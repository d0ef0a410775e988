namespace SimpleStateMachine
{
	/// <summary>
	/// Base of the parameters handed to State.start; each state derives its own.
	/// </summary>
	public class StartParameter
	{
	}
}
