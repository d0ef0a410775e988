/*
 * Shows achievement popups one at a time through a lazily created shared instance.
 * enqueueAchievement builds a view and appends it to a list, but starts work only when the list
 * was empty. Starting means asking TexturesManager for the 76x76 icon and, once it arrives,
 * playing the view's in-and-out animation. When that animation ends, the view is disposed and
 * removed, and the view now at index 0, if any, is started the same way.
 */
namespace Achievements {
    using Gui;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class AccomplishedAchievementsManager
    {
        private static AccomplishedAchievementsManager m_instance;
        private List<ViewAccomplishedAchievement> m_enqueuedAchievements = new List<ViewAccomplishedAchievement>();
        private int constructedViewsCount;

        public AccomplishedAchievementsManager()
        {
        }

        public void enqueueAchievement(AchievementDescription achievement)
        {
            ViewAccomplishedAchievement item = this.constructNewView(achievement);
            this.m_enqueuedAchievements.Add(item);
            // A count of 1 means the list was empty before this Add, so nothing is animating yet.
            // Otherwise the running animation's completion callback reaches this view later.
            if (this.m_enqueuedAchievements.Count == 1)
            {
                this.animateViewAsSoonAsIconIsDownloaded(item);
            }
        }

        private ViewAccomplishedAchievement constructNewView(AchievementDescription achievement)
        {
            return new ViewAccomplishedAchievement(achievement);
        }

        private void removeView(ViewAccomplishedAchievement view)
        {
            if (view != null)
            {
                try
                {
                    // Dispose comes before Remove, and any exception from either is logged rather
                    // than thrown into the animation callback.
                    view.dispose();
                    this.m_enqueuedAchievements.Remove(view);
                }
                catch (Exception exception)
                {
                    Log.Error("Error removing ViewAccomplishedAchievement object: " + exception.Message);
                }
            }
        }

        private void animateViewAsSoonAsIconIsDownloaded(ViewAccomplishedAchievement view)
        {
            var animatedView = view;
            // The animation waits for the texture callback, but the delivered texture itself is
            // not used here.
            TexturesManager.Get.addTextureRequest(animatedView.achievement.GetPathToIcon76x76(), delegate (Texture2D tex) {
                view.animateInAndOut(delegate {
                    this.removeView(animatedView);
                    // Removal must come first so that index 0 holds the next waiting view, not the
                    // one that just finished.
                    this.tryToAnimateNextView();
                });
            });
        }

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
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

        private void tryToAnimateNextView()
        {
            if (this.m_enqueuedAchievements.Count > 0)
            {
                ViewAccomplishedAchievement view = this.m_enqueuedAchievements[0];
                this.animateViewAsSoonAsIconIsDownloaded(view);
            }
        }
    }
}
