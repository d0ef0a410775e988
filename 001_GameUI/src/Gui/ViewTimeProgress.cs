/*
 * Pushes countdown state into the HUD. Setting timeTotal or timeLeft to a new value rewrites the
 * time text, the plain seconds text and the progress bar, and toggles the countdown animations
 * once timeLeft reaches countdownSeconds or less.
 */
using Model;
using UnityEngine;

namespace Gui
{
	public class ViewTimeProgress
	{
		private ViewGameHud m_gameHud;
		private float m_timeTotal;
		private int m_timeLeft;
		/// <summary>
		/// The default is replaced by the constructor argument.
		/// </summary>
		public int countdownSeconds = 20;

		public ViewTimeProgress(ViewGameHud gameHud, int countdownSeconds)
		{
			m_gameHud = gameHud;
			this.countdownSeconds = countdownSeconds;
		}

		public float timeTotal
		{
			get {
				return m_timeTotal;
			}
			set {
				if (m_timeTotal != value)
				{
					m_timeTotal = value;
					updateTimeValues();
				}
			}
		}

		public int timeLeft
		{
			get {
				return m_timeLeft;
			}
			set {
				if (m_timeLeft != value)
				{
					m_timeLeft = value;
					updateTimeValues();
				}
			}
		}

		private void updateTimeValues()
		{
			m_gameHud.connector.progressTimeText.text = ConvertTime.convertSecondsToString(timeLeft);
			m_gameHud.connector.textStartCountdown.text = timeLeft.ToString();
			// Max guards the division: a total of 0 divides by 1. Example: total 60 and left 15
			// give progress 0.25, and with a threshold of 20 the countdown shows.
			m_gameHud.connector.progressTime.progress = timeLeft / Mathf.Max(timeTotal, 1f);

			bool countdownVisible = timeLeft <= countdownSeconds;
			m_gameHud.timerAnimVisible = countdownVisible;
			m_gameHud.startCountdownAnimVisible = countdownVisible;
		}
	}
}
