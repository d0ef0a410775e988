/*
 * Shows a popup for one achievement. The constructor builds it hidden, sets the icon and name,
 * picks a bar sprite unless the achievement is unaccomplished, and plays a reward sound.
 * animateInAndOut then shows it and invokes the finish callback two seconds later. Nothing here
 * hides the popup again.
 */
using UnityEngine;
using System.Collections;
using Sounds;

namespace Gui {

	public class ViewAccomplishedAchievement : ViewBase<ConnectorAccomplishedAchievement> {
		public delegate void OnFinish();

        private OnFinish finishCallback;

        public readonly AchievementDescription achievement;
		
		public ViewAccomplishedAchievement(AchievementDescription achievement): base("GUI/Achievements/accomplishedAchievement", GuiUtils.SortLayer.OVER_MAIN, null) {
			this.achievement = achievement;
            visible = false;
            if(achievement.state == AchievementDescription.EState.UNACCOMPLISHED) {
                connector.icon.path = achievement.GetPathToIcon76x76();
            } else {
			    connector.icon.path = achievement.GetPathToIcon76x76();
			    // bars needs an entry at the integer value of every state other than
			    // UNACCOMPLISHED.
			    connector.bar.sprite = connector.bars[(int)achievement.state];
            }
			connector.description.text = achievement.name;
			
			SoundsManager.Get.playGUISound(GUISound.REWARDS, null);
		}
		
		public void animateInAndOut(OnFinish finishCallback){
            this.visible = true;
			this.finishCallback = finishCallback;
			StartGame.Get.StartCoroutine(delay());
        }
		
		private IEnumerator delay(){
			// The wait runs through the view-independent StartGame coroutine host.
			yield return StartGame.Get.StartCoroutine(Utils.waitUnscaled(2f));
			// There is no null check, so callers must pass a non-null callback to animateInAndOut.
			finishCallback();
		}
	}
}
