/*
 * Starts fully transparent, so the view stays hidden until showAnimation queues a 2-second ease-in
 * color change from opaque white to transparent; the view appears at once and then fades out.
 */
using UnityEngine;
using UGUI;
using UGUI.Animations;

namespace GameUI
{
    public class UGUI_ViewFHEventFailed : UGUI_FHEventFailed
    {
        public UGUI_ViewFHEventFailed()
            : base()
        {
            color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        }

        public void showAnimation()
        {
            enqueuePropertyAnimator(
                "color",
                new UGUI_ColorAnimator
                {
                    m_from = new Color(1.0f, 1.0f, 1.0f, 1.0f),
                    m_to = new Color(1.0f, 1.0f, 1.0f, 0.0f),
                    m_easing = Easing.EasingType.EASE_IN,
                    m_duration = 2.0f
                },
                true
            );
        }
    }
}
