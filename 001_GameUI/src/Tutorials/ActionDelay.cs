/*
 * Tutorial operator that passes once the number of real seconds in the step's "time" parameter has
 * elapsed since test was first called for the step.
 */
using GameStates;
using ClientConnection;
using Gui;
using UnityEngine;
using Model;

namespace Tutorials
{
	public class ActionDelay : TutorialActionOperator
	{
		private bool m_started;
		private float m_startTime;
		private float m_delay;

		public ActionDelay()
		{
		}

		public override bool test(TutorialAction action, TutorialContext context)
		{
			// The start time and delay are captured once per step; endStep clears m_started so the
			// next step restarts the timer.
			if (!m_started)
			{
				string strTime = context.getActionParameter(action, "time", string.Empty);
				// An empty or unparseable time leaves m_delay at 0, so test passes as soon as any
				// real time has passed. realtimeSinceStartup ignores Time.timeScale; "2.5" started
				// at 10.0 passes once real time exceeds 12.5.
				float.TryParse(strTime, out m_delay);
				m_startTime = Time.realtimeSinceStartup;
				m_started = true;
			}
			return Time.realtimeSinceStartup - m_startTime > m_delay;
		}

		public override void beginStep(TutorialContext context)
		{
		}
		
		public override void endStep(TutorialContext context)
		{
			m_started = false;
		}
		
		public override void update(TutorialContext context)
		{
		}

	}
	
}
