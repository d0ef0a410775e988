/*
 * Animates an icon by giving it, on each frame, the numbered texture under framesPath that matches
 * the time passed since animationStart, measured against Time.realtimeSinceStartup. calculateFrame
 * turns that time into a zero-based frame for the chosen mode. In ONE_TIME it can return
 * numFrames, one past the last frame; that calls onFinish once and then clears it, while the
 * texture number stays clamped to the last frame.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_AnimatedIcon : UGUI_Icon
    {

        public enum EAnimationMode
        {
            LOOP,
            PING_PONG,
            ONE_TIME
        }

        public EAnimationMode loop;
        public string framesPath = string.Empty;
        public float framesPerSecond = 1;
        public int numFrames = 1;
        /// <summary>
        /// Digit count of the zero-padded frame number: with 4, frame number 7 becomes "0007"
        /// appended to framesPath.
        /// </summary>
        public int counterSize = 4;
        public float animationStart = 0;
        public int loopStart = 0;

        public delegate void OnFinish();
        public OnFinish onFinish;

        public UGUI_AnimatedIcon() : base()
        {
        }

        public override void createChildren()
        {
            base.createChildren();
            addEventListener(UGUI_Event.EType.eEnterFrame, new UGUI_OnEvent(onEnterFrame));
        }

        private void onEnterFrame(UGUI_Event e)
        {
            if (!string.IsNullOrEmpty(framesPath))
            {
                float realtimeSinceStartup = Time.realtimeSinceStartup;
                float t = realtimeSinceStartup - animationStart;

                int frameIndex = calculateFrame(t) + 1;
                string counterString = Mathf.Min(frameIndex, numFrames).ToString("D" + counterSize);
                string iconPath = framesPath + counterString;

                if (frameIndex > numFrames && onFinish != null) {
                    onFinish();
                    onFinish = null;
                }

                icon_data = UGUI_Manager.instance.m_textures_manager.get(iconPath);
            }
        }

        private int calculateFrame(float t)
        {
            if (numFrames <= 1)
                return 0;

            if (loop == EAnimationMode.LOOP)
            {
                float iter = t * framesPerSecond;
                if (iter < numFrames)
                    return (int)iter;

                // After the first full pass, frames cycle from loopStart onward: with 10 frames,
                // loopStart 4 and t·fps of 12, iter becomes 2 and subRange 6, giving frame 6.
                iter -= numFrames;
                int subRange = (numFrames - loopStart);
                return loopStart + ((int)iter % subRange);
            }

            if(loop == EAnimationMode.PING_PONG)
            {
                int range = (2*numFrames - 2);
                int iter = (int)(t * framesPerSecond) % range;

                // Runs up and then back down without repeating the end frames: with 4 frames the
                // range is 6, and steps 0..5 give 0, 1, 2, 3, 2, 1.
                return iter < numFrames ? iter : (range-iter);
            }

            if (loop == EAnimationMode.ONE_TIME)
            {
                float clampedIter = t * framesPerSecond;
                return (int)Mathf.Clamp(clampedIter, 0f, numFrames);
            }

            return 0;
        }
    }
}
