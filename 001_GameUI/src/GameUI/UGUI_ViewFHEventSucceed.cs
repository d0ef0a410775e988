/*
 * The constructor sets alpha to zero so the view starts invisible. showAnimation snaps it to
 * opaque white and fades it back to transparent over 2 seconds with ease-in.
 */
using UnityEngine;
using UGUI;
using UGUI.Animations;

namespace GameUI
{
    public class UGUI_ViewFHEventSucceed : UGUI_FHEventSucceed
    {
        public UGUI_ViewFHEventSucceed()
            : base()
        {
            color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        }

        public void showAnimation() {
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
