/*
 * Plays a one-shot explosion effect that stays invisible until triggered. Hiding is done by
 * setting its color to fully transparent rather than by removing it. playAnimation makes it
 * visible, stamps the start time, plays a sound and sets onFinish to hide it again.
 * playAnimationAfter delays that call by running a no-movement animator whose finish callback
 * starts the effect.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
    public class UGUI_ViewExplosion : UGUI_Explosion
    {
        public UGUI_ViewExplosion()
        {
            setHidden(true);
            rewindAnimatorsOnMouseDown = true;
        }

        public void playAnimation()
        {
            setHidden(false);

            // Unscaled real time is used, so the start stamp is unaffected by Time.timeScale.
            animationStart = Time.realtimeSinceStartup;

			onFinish = onExplosionFinish;

            // The sound is played with volume, pitch and filter effects ignored, at a fixed 0.7
            // volume, and survives leaving the location.
            Sounds.SoundsManager.Get.playGUISound(Sounds.GUISound.EXPLOSION, new Sounds.SoundConfig
                                                                                {
                                                                                    destroyOnLeaveLocation = false,
                                                                                    ignoreFilterEffects = true,
                                                                                    ignoreVolumeEffects = true,
                                                                                    ignorePitchEffects = true,
                                                                                    volume = 0.7f
                                                                                });
        }

        public void playAnimationAfter(float delay)
        {
            // Clearing first means an earlier pending delay cannot also fire playAnimation.
            removeAllAnimators();

            // Animating x from its current value to the same value moves nothing. The animator
            // serves only as a timer of length delay that calls playAnimation when it ends.
            enqueuePropertyAnimator("x", new UGUI.Animations.UGUI_FloatAnimator
                                         {
                                             m_from = x,
                                             m_to = x,
                                             m_duration = delay,
                                             m_onFinish = playAnimation
                                         });
        }

        private void onExplosionFinish()
        {
            setHidden(true);
        }

        private void setHidden(bool hidden)
        {
            if (hidden)
            {
                color = new Color(0, 0, 0, 0);
            }
            else
            {
                color = Color.white;
            }
        }
    }
}
