/*
 * Holds the scene references for the free-hunt finished screen and staggers the entry animations
 * of its task rows. FHTaskDescription groups a task's awards, accomplished flag, icon and name.
 * The connector exposes the text, image and injected prefab slots that the screen view fills.
 */
namespace Gui {
	using UnityEngine;
	using System.Collections.Generic;
	using ClientConnection.EnumTypes;

	public class FHTaskDescription {
		public class Award {
			public PathInAssetBundle iconPath;
			public uint amount;
			public string tooltip;
		};
		
		public List<Award> awards=new List<Award>();
		public bool accomplished = false;
		public string icon;
		public string name;
	}

	public class ViewConnectorFHFinished : ViewConnectorBase {
		public UnityEngine.UI.Text header;
		public UnityEngine.UI.Text locationName;
		public UnityEngine.UI.Text yourResultLabel;
		public UnityEngine.UI.Text yourResultCount;
		public UnityEngine.UI.Text bestResultLabel;
		public UnityEngine.UI.Text totalPrizesLabel;
		public UnityEngine.UI.Text totalHuntedAnimals;
		public UnityEngine.UI.Text totalSpawnedAnimals;
		public UnityEngine.UI.Image bestResultWrapper;
		public InjectPrefab[] tasks;
		public InjectPrefab[] animals;
		public InjectPrefab[] totalPrizes;
		public InjectPrefab injectorHBL;

		/// <summary>
		/// -1 means the timer has not started yet. Values from 0 up to tasks.Length are the index
		/// of the next task row to animate.
		/// </summary>
		int m_animationState = -1;
		float m_startTime;

		/// <summary>
		/// Uses real time rather than scaled time, so a zero time scale does not stall the
		/// sequence. With three tasks, each row's animation fires once more than 0.2 s have passed
		/// since the previous step, and after the third row the state stops advancing.
		/// </summary>
		void Update() {
			if(m_animationState < 0) {
				m_startTime = Time.realtimeSinceStartup;
				m_animationState++;
			}
			else if (m_animationState < tasks.Length){
				float time = Time.realtimeSinceStartup - m_startTime;
				if (time > 0.2f) {
					tasks[m_animationState].injectedInstance.GetComponent<ViewConnectorFHTaskSummary>().playAnimation();
					m_animationState++;
					m_startTime += time;
				}
			}
		}
	};
}
