/*
 * A base for invasive notification states, tied to the GameContext popup lock counter. The caller
 * must raise lockPopupsAutoDisplay before start, and finish releases one count.
 */
using System;
using InvasiveNotifications;
using SimpleStateMachine;
using Model;

namespace GameStates
{
	public class StateBaseInvasiveNotification : LetsHuntState
	{
		public StateBaseInvasiveNotification()
		{

		}

        public override void start(StartParameter parameter)
        { 
            // Throws when the counter is below 1, so the lock must already be held when the state
            // starts.
            if (GameContext.Get.lockPopupsAutoDisplay < 1)
            {
                throw new UnauthorizedAccessException("You should not start invasive notification state without set Model.GameContext.Get.lockPopupsAutoDisplay!");
            }

            base.start(parameter);
        } 
        public override void finish()
        {
            if (GameContext.Get.lockPopupsAutoDisplay < 1)
            {
                throw new UnauthorizedAccessException("You should not finish invasive notification state with zero Model.GameContext.Get.lockPopupsAutoDisplay!");
            }
            // Releases one count after the check. For example, a counter of 1 becomes 0, and
            // finishing another state at 0 would throw.
            GameContext.Get.lockPopupsAutoDisplay--;

            base.finish();
        }
	}
}
