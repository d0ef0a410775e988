/*
 * Names the state "house"; all behavior comes from LetsHuntState.
 */
namespace GameStates
{
	public class House : LetsHuntState
	{
		public House()
		{
			name = "house";
		}
	}
}
