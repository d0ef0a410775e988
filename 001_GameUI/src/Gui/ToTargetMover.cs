/*
 * Slides a UI object in screen space from its current rect centre to a target point, updating it
 * every frame in Update. moveToTarget records the start, target and optional easing function and
 * restarts progress. Each frame, elapsed unscaled time is turned into a progress fraction, the
 * screen position is lerped and converted to world space, and onMovingFinished fires once progress
 * reaches 1.
 */
using UnityEngine;

namespace Gui
{
    [DisallowMultipleComponent]
    public class ToTargetMover : MonoBehaviour 
    {
        private const float SPEED = 2.0f;

        public delegate void OnMovingFinished();
        public OnMovingFinished onMovingFinished = null;

        private Vector2 m_targetOnScreen;
        private Vector2 m_startOnScreen;
        private Vector2 m_currentPositionOnScreen;

        private bool m_animate = false;
        private float m_progress = 0.0f;

        /// <summary>
        /// Maps elapsed seconds to progress; it must reach 1 for the move to finish and the
        /// callback to fire.
        /// </summary>
        private System.Func<float, float> speedFunc;

        public void moveToTarget(Vector2 targetOnScreen, System.Func<float, float> speedFunc = null)
        {
            this.speedFunc = speedFunc;

            m_targetOnScreen = targetOnScreen;
            Rect iconRect = GuiUtils.getRectInScreenSpace(gameObject.GetComponent<RectTransform>());
            m_startOnScreen = iconRect.center;

            m_animate = true;
            m_progress = 0.0f;
        }

        void Update()
        {
            if(m_animate)
            {
                // Unscaled time keeps the move running when Time.timeScale is 0.
                m_progress += Time.unscaledDeltaTime;

                float progress = 0;

                if(speedFunc == null)
                {
                    progress = m_progress * SPEED;
                    // Default easing is (2t)², so progress is 0.25 at t = 0.25 s and reaches 1 at
                    // t = 0.5 s.
                    progress *= progress;
                }
                else
                {
                    progress = speedFunc(m_progress);
                }

                // Vector3.Lerp clamps progress to [0, 1], so overshooting values park the object
                // on the target.
                m_currentPositionOnScreen = Vector3.Lerp(m_startOnScreen, m_targetOnScreen, progress);
                transform.position = GuiUtils.fromScreenSpaceToWorldSpace(m_currentPositionOnScreen);

                if(progress >= 1.0f)
                {
                    m_animate = false;
                    if(onMovingFinished != null)
                    {
                        onMovingFinished();
                    }
                }
            }
        }

        public void reset()
        {
            transform.position = GuiUtils.fromScreenSpaceToWorldSpace(m_startOnScreen);
        }
    }
}
