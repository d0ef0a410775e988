/*
 * An empty start parameter type that adds nothing to its base class.
 */
using UnityEngine;

namespace GameStates
{
	public class StartParameterDailyQuest : SimpleStateMachine.StartParameter
	{
	}
}
