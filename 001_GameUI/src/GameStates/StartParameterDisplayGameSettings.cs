/*
 * A start parameter that carries no data; starting with it passes nothing but its type.
 */
using UnityEngine;

namespace GameStates
{
public class StartParameterDisplayGameSettings : SimpleStateMachine.StartParameter
{
	public StartParameterDisplayGameSettings() { }
}
}
