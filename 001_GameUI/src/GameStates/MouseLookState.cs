/*
 * A base for states that use the game cameras. Starting or unfreezing the state switches the
 * cameras on through StartGame. Freezing or finishing switches them off. Cameras are disabled
 * before the base teardown runs and re-enabled only after the base unfreeze has run.
 */
using Gui;
using Items;

namespace GameStates
{
	using Mailbox;

	abstract public class MouseLookState : LetsHuntState
	{
		static bool m_wasFullScreen;

		protected MouseLookState()
		{
		}

        public override void update()
        {
            base.update();
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);
            StartGame.Get.camerasActive = true;
            StartGame.Get.camerasEnabled = true;
        }
        public override void finish()
        {
            StartGame.Get.camerasEnabled = false;
            base.finish();
        }

        public override void freeze()
        {
            StartGame.Get.camerasEnabled = false;
            base.freeze();
        }

        public override void unfreeze()
        {
            base.unfreeze();
            StartGame.Get.camerasEnabled = true;
        }
	}
}
