/*
 * Declares the four lifecycle methods each tutorial step implements. It also gives subclasses
 * helpers that slow the game through the GUI's tutorial time scale and that block or release input
 * buttons.
 */
using Gui;
using UnityEngine;

namespace Tutorial
{
	public abstract class TutorialAction
	{
		public abstract void start();
		public abstract void update();
		public abstract void finish();
		public abstract bool finishCondition();

		protected void pauseGame()
		{
			// Nearly stopped rather than fully stopped; unpauseGame sets the scale back to 1.
			LetsHuntGUI.Get.tutorialTimeScale = 0.0001f;
		}
		protected void unpauseGame()
		{
			LetsHuntGUI.Get.tutorialTimeScale = 1.0f;
		}

		protected void blockInputExcept(GameInput.Inputs.Buttons button)
		{
			// The order matters: everything is blocked first and one button is then released, so
			// reversing the calls would leave that button blocked.
			GameInput.InputManager.blockAllButtons();
			GameInput.InputManager.unblock(button);
		}

		protected void unblockInput()
		{
			GameInput.InputManager.unblockAllButtons();
		}
	}

}
