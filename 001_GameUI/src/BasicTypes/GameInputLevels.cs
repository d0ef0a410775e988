using System;

namespace BasicTypes
{
	public class GameInputLevels
	{
		public GameInputLevels()
		{
		}

		// Here is the order in which the game events are first tried. 
		// If an element in this enum is not at the proper location it will be taken care of before the proper level.
		// Exception : All animations are taken care of first.
		// NOTE: events that will eventually drag further will also be handled before smaller leveled events. That's the rule of thumb at the moment.
		// It may (and possibly should) change, but currently it's the case.
		public enum ELevels
		{
            /// <summary>
            /// Rewinding animations comes first, below all other levels.
            /// </summary>
            eRewindAnimations = 0,

			// GUI
			eGUI = 1,
			
			// Bonus: Selected object builder related actions
			eBuild = 10,
	
			// Camera
			eCamera = 20
		}
	}
}
