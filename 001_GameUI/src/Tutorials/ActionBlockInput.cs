/*
 * Tutorial operator that blocks all buttons and axes, then releases the inputs named in the step's
 * "except" parameter, and unblocks everything when the step ends. Names are split on commas and
 * spaces and mapped by tryConvertNameToAxis and tryConvertNameToButton, with axis names tried
 * first. An unknown name makes test return false, logs a warning and, in verbose mode, appends the
 * error to the context's error status.
 */
using ClientConnection;
using UnityEngine;
using System;

namespace Tutorials
{
	public class ActionBlockInput : TutorialActionOperator
	{
		private bool m_verbose;

		public ActionBlockInput(bool verbose)
		{
			m_verbose = verbose;
		}

		/// <summary>
		/// Blocking happens on every call, even one that returns false. An unknown name returns at
		/// once, so names before it are already released and names after it stay blocked. For
		/// example, "shot, aim" releases FIRE and TOGGLE_AIMING.
		/// </summary>
		public override bool test(TutorialAction action, TutorialContext context)
		{
			GameInput.InputManager.blockAllButtons();
			GameInput.InputManager.blockAllAxises();

			string except_string = context.getActionParameter(action, "except", string.Empty);
			if (!string.IsNullOrEmpty(except_string))
			{
				char[] separators = new char[] { ',', ' ' };
				// RemoveEmptyEntries drops the empty piece between a comma and a space, so "zoom,
				// shot" yields two names rather than three.
				string[] exceptions = except_string.Split(separators, StringSplitOptions.RemoveEmptyEntries);
				for ( int i = 0; i < exceptions.Length; ++i )
				{
					GameInput.Inputs.Buttons button;
					GameInput.Inputs.Axises axis;
					if (tryConvertNameToAxis(exceptions[i], out axis))
					{
						GameInput.InputManager.unblock(axis);
					}
					else if (tryConvertNameToButton(exceptions[i], out button))
					{
						GameInput.InputManager.unblock(button);
					}
					else
					{
						if (m_verbose)
						{
							context.errorStatus += "unknown name for button/axis: " + exceptions[i];
						}
						Log.Warning("unknown name for button/axis: " + except_string);

						return false;
					}
				}
			}
			return true;
		}

		public override void beginStep(TutorialContext context)
		{
		}
		
		/// <summary>
		/// Releases every button and axis, whatever test blocked.
		/// </summary>
		public override void endStep(TutorialContext context)
		{
			GameInput.InputManager.unblockAllButtons();
			GameInput.InputManager.unblockAllAxises();
		}
		
		public override void update(TutorialContext context)
		{
		}

		/// <summary>
		/// Maps zoom, swipex and swipey to axes. The string comparison is exact and case-sensitive.
		/// </summary>
		private bool tryConvertNameToAxis(string name, out GameInput.Inputs.Axises axis)
		{
			if ( name == "zoom" )
			{
				axis = GameInput.Inputs.Axises.ZOOM_SCROLL;
				return true;
			}
			if ( name == "swipex" )
			{
				axis = GameInput.Inputs.Axises.MOUSE_X;
				return true;
			}
			if ( name == "swipey" )
			{
				axis = GameInput.Inputs.Axises.MOUSE_Y;
				return true;
			}
			axis = GameInput.Inputs.Axises.HORIZONTAL; //this value is wrong, but throw it away since we return false
			 return false;
		}

		/// <summary>
		/// Maps shot, aim, options and reload to buttons. When it returns false, the out value is a
		/// placeholder the caller ignores.
		/// </summary>
		private bool tryConvertNameToButton(string name, out GameInput.Inputs.Buttons button)
		{
			if ( name == "shot" )
			{
				button = GameInput.Inputs.Buttons.FIRE;
				return true;
			}
			if ( name == "aim" )
			{
				button = GameInput.Inputs.Buttons.TOGGLE_AIMING;
				return true;
			}
			if ( name == "options" )
			{
				button = GameInput.Inputs.Buttons.TOGGLE_OPTIONS;
				return true;
			}
			if ( name == "reload" )
			{
				button = GameInput.Inputs.Buttons.RELOAD;
				return true;
			}
			//nemalo by nastat, ale nech vraciame nieco rozumne
			button = GameInput.Inputs.Buttons.DEBUG_FPS;
			return false;
		}

	}
	
}
