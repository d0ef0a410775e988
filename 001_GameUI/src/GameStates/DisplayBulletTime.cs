/*
 * Runs a bullet-time sequence for one task as a mouse-look state. start unpauses, turns bullet
 * time on, and saves the current field of view and weapon blur. It then forces normal field of
 * view with no blur and creates the HUD. Each update drives the active location, the player's
 * field of view and BulletTimeRun, and pops the state once the run reports finished. finish ends
 * the run, restores the saved values and disposes the HUD.
 */
using ClientConnection;
using Gui;
using GameInput;
using Items;
using Locations;
using Missions;
using UnityEngine;
using Model;
using Task = Missions.Task;

namespace GameStates
{
	public class StartParameterDisplayBulletTime : SimpleStateMachine.StartParameter
	{
		public Task fhTask;
	}

	internal class DisplayBulletTime : MouseLookState
	{
		private float    m_originalFieldOfView;
		private float    m_originalWeaponBlur;
		/// <summary>
		/// When set, it counts down by frame time; once below zero, BulletTimeRun.speedup is called
		/// on every later frame.
		/// </summary>
		private float?   m_debugSpeedupRemainingTime;
		private ViewBulletTimeHud m_view;

		public DisplayBulletTime()
		{   }

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			var fhTask = (parameter as StartParameterDisplayBulletTime).fhTask;

            LetsHuntGUI.Get.Paused     = false;
            LetsHuntGUI.Get.BulletTime = true;

            m_showInvasiveNotifications = false;

			// Make sure that points popups and counter are showing.
			ViewPointsManager.Get.enabled = true;

            m_originalFieldOfView = FieldOfView.Get.Current;
            m_originalWeaponBlur  = WeaponBlur.Get.Current;
            // Both values are applied with the same true flag and then updated at once, so the
            // change shows on the first frame.
            FieldOfView.Get.Set( FieldOfView.Get.Normal, true );
            WeaponBlur.Get.Set( 0f, true );
            FieldOfView.Get.Update();
            WeaponBlur.Get.Update();

			m_view = new ViewBulletTimeHud( fhTask, onHudAction );
		}

		void onHudAction(ViewGameHud.HudAction action)
		{ }

		public override void finish()
		{
            LetsHuntGUI.Get.BulletTime = false;
		    BulletTimeRun.Get.finishState();

            // Restores the values saved in start, so start must have run before finish.
            FieldOfView.Get.Set( m_originalFieldOfView, true );
            WeaponBlur.Get.Set( m_originalWeaponBlur, true );

			m_view.dispose();
			m_view = null;
			base.finish();

			// Remove points.
			ViewPointsManager.Get.enabled = false;
		}

        public override void freeze()
        {
            base.freeze();
        }

        /// <summary>
        /// Pause and bullet time flags are set again when the state regains focus.
        /// </summary>
        public override void unfreeze()
        {
            base.unfreeze();

            LetsHuntGUI.Get.Paused     = false;
            LetsHuntGUI.Get.BulletTime = true;
        }

        public override void update()
        {
            base.update();

			// Normally ActiveLocation Updates this object, but we disabled it on the beginning of this state.
            ActiveLocation.Get.update( false );

			Player.Get.updateFieldOfView();

			// Run update for the Bullet time!
			BulletTimeRun.Get.update();

			// Debug speedup.
			if ( m_debugSpeedupRemainingTime != null  )
			{
				m_debugSpeedupRemainingTime -= UnityEngine.Time.deltaTime;
				if( m_debugSpeedupRemainingTime != null  &&  m_debugSpeedupRemainingTime < 0 )
					BulletTimeRun.Get.speedup();
			}

			// Wait until Bullet time ends.
			if(BulletTimeRun.Get.isFinished)
				popCurrentState();
        }
		
		protected override bool isTopbarOn() { return false; }
	}
}
