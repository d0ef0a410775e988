/*
 * Turns a remaining-time value into label text, such as "12.3 seconds". The setter marks the value
 * dirty only when it actually changes. commitProperties reformats the text, and createChildren
 * fixes the font, wrapping size, magenta color and a one-unit shadow.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewTimeOfQuest : UGUI_Label
    {
        private bool m_dirtyRemainingSeconds = false;
        /// <summary>
        /// Starts at -1 with the dirty flag off, so nothing is written until a different value is
        /// assigned.
        /// </summary>
        private float m_remainingSeconds = -1.0f;

        public UGUI_ViewTimeOfQuest()
        {
        }

        public float remainingSeconds
        {
            get
            {
                return m_remainingSeconds;
            }

            set
            {
                // Assigning the same value again neither reformats the text nor requests a commit.
                if (m_remainingSeconds != value)
                {
                    m_remainingSeconds = value;

                    m_dirtyRemainingSeconds = true;

                    invalidateProperties();
                }
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            font_name = "arial_bold";
            font_size = 18;

            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;

            content_color = new Color(1f, 0f, 1f, 1f);
            show_text_shadow = true;
            shadow_offset = new Vector2(1f, 1f);
		}

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyRemainingSeconds)
            {
                m_dirtyRemainingSeconds = false;

                // One decimal place is kept, with the current culture's separator. For example,
                // 12.36 gives "12.4 seconds".
                text = remainingSeconds.ToString("0.0") + " seconds";
			}
        }
    }
}
