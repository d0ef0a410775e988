/*
 * Answers a silver shortage by pushing the silver-buying state through the given state.
 */
using UnityEngine;

using Model;

namespace GameStates
{
	public static class MissingSilverHelper
	{
		public static void onNotEnoughSilver(
			Locations.Region a_region,
			LetsHuntState    a_state
		) {
			a_state.pushState<StateDisplayBuySilver>();
		}
	}
}
