/*
 * Queues achievement popups and shows them one at a time through a single shared instance, created
 * on first access. Each view is built on enqueue and appended to the list. The view at the head of
 * the list is the only one animating. Animation waits for a texture request on the icon path, then
 * plays in and out. Its completion callback disposes and removes that view, then starts the next
 * head.
 */
using UnityEngine;
using System.Collections.Generic;


namespace GameUI
{
	public class AccomplishedAchievementsManager
	{
		public AccomplishedAchievementsManager()
		{
		}
		
		public static AccomplishedAchievementsManager get
		{
			get
			{
				if (m_instance == null)
				{	
					m_instance = new AccomplishedAchievementsManager();
				}
				return m_instance;
			}
		}
		
		public void enqueueAchievement(Gui.AchievementDescription achievement)
		{
			var view = constructNewView(achievement);
			m_enqueuedAchievements.Add(view);
			// A count of 1 means the list was empty before this add, so nothing is running.
			// Otherwise the running chain will reach this view later.
			if (m_enqueuedAchievements.Count == 1)
			{
				animateViewAsSoonAsIconIsDownloaded(view);
			}
		}
		
		private Gui.ViewAccomplishedAchievement constructNewView(Gui.AchievementDescription achievement)
		{
			var new_view = new Gui.ViewAccomplishedAchievement(achievement);
			return new_view;
		}
		
		private void removeView(Gui.ViewAccomplishedAchievement view)
		{
			view.dispose();
			m_enqueuedAchievements.Remove(view);
		}
		
		private void animateViewAsSoonAsIconIsDownloaded(Gui.ViewAccomplishedAchievement view)
		{
			var animated_view = view;
			TexturesManager.Get.addTextureRequest(
				animated_view.achievement.GetPathToIcon76x76(),
				delegate(Texture2D tex)
				{
					view.animateInAndOut(
						delegate()
						{
							removeView(animated_view);
							tryToAnimateNextView();
						});
			});
		}
		
		private void tryToAnimateNextView()
		{
			if (m_enqueuedAchievements.Count > 0)
			{
				var next_view = m_enqueuedAchievements[0];
				animateViewAsSoonAsIconIsDownloaded(next_view);
			}
		}
		
		static private AccomplishedAchievementsManager m_instance = null;
		
		private List<Gui.ViewAccomplishedAchievement> m_enqueuedAchievements = new List<Gui.ViewAccomplishedAchievement>();
		private int constructedViewsCount = 0;
	}
}
