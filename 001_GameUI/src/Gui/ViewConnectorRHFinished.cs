/*
 * References for the finished-hunt summary screen, plus an Update loop that reveals the
 * accomplishment rows one after another.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorRHFinished : ViewConnectorBase
	{
		public Text header;

		public Text locationName;

		public Text huntedAnimalsLabel;

		public Text huntedAnimalsCount;

		public Text totalPrizesLabel;

		public Text totalHuntedAnimals;

		public Text totalSpawnedAnimals;

		public InjectPrefab[] accomplishments;

		public InjectPrefab[] animals;

		public InjectPrefab[] totalPrizes;

		public InjectPrefab injectorHBL;

		private float m_startTime;

		/// <summary>
		/// A value of -1 means not started; 0 to Length-1 is the index of the next row to animate;
		/// Length means every row has played.
		/// </summary>
		private int m_animationState = -1;

		/// <summary>
		/// The first frame only records the start time. After that, each frame plays the next row
		/// once more than 0.2 s of real time has passed, and adding elapsed restarts the wait from
		/// now. With three rows, they play about 0.2, 0.4 and 0.6 s after the first frame, whatever
		/// Time.timeScale is.
		/// </summary>
		private void Update()
		{
			if (this.m_animationState < 0)
			{
				this.m_startTime = Time.realtimeSinceStartup;
				this.m_animationState++;
			}
			else if (this.m_animationState < this.accomplishments.Length)
			{
				float elapsed = Time.realtimeSinceStartup - this.m_startTime;
				if (elapsed > 0.2f)
				{
					this.accomplishments[this.m_animationState].injectedInstance.GetComponent<ViewConnectorRHAccomplishment>().playAnimation();
					this.m_animationState++;
					this.m_startTime += elapsed;
				}
			}
		}
	}
}
