namespace GameStates
{
	/// <summary>
	/// A state that may cover the screen with a shot of the state below it while it builds its own
	/// views. The shot is asked for when the push is dispatched, while the previous state is still
	/// drawn; the state hides it (ViewStateScreenshot.Get.hide) once its views are up.
	/// </summary>
	public abstract class StateScreenshotable : SimpleStateMachine.State
	{
		public bool takePrevStateScreenshot = false;

		public override void beforePrevStateFinish()
		{
			if (takePrevStateScreenshot)
			{
				ViewStateScreenshot.Get.take();
			}
		}

		public override void hide()
		{
		}
	}
}
