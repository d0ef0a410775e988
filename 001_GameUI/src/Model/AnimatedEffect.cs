/*
 * Holds a float that either snaps to a value or moves toward it over m_changeTime seconds. It
 * keeps its own lifetime clock, which advances only when Update is called, normally once per
 * frame. Set with immediate false records a time window from now to now plus m_changeTime and
 * starts from the current value, so retargeting mid-animation continues smoothly. Subclasses
 * supply m_normal and m_changeTime, and initializeSettings snaps the value to the normal one.
 */
namespace Model
{
    public class AnimatedEffect
    {
        protected float m_normal;
        protected float m_changeTime;

        private float m_current;
        private bool m_animation;
        private MinMax m_animationTime;
        private float m_animationStart;
        private float m_animationEnd;
        private double m_lifeTime;

        public AnimatedEffect()
        {
        }

        public float Normal
        {
            get
            {
                return m_normal;
            }
        }

        public virtual void initializeSettings()
        {
            Set(Normal, true);
        }

        public float Current
        {
            get
            {
                return m_current;
            }
        }

        public virtual void Set(float value, bool immediate)
        {
            if (immediate)
            {
                m_animation = false;
                m_current = value;
            }
            else
            {
                // With changeTime 0.5 at lifetime 10, the window is 10 to 10.5; nothing moves
                // until the next Update.
                m_animation = true;

                m_animationTime = new MinMax
                {
                    Min = (float)m_lifeTime,
                    Max = (float)m_lifeTime + m_changeTime
                };

                m_animationStart = m_current;
                m_animationEnd = value;
            }
        }

        public virtual void Update()
        {
            m_lifeTime += UnityEngine.Time.deltaTime;

            if (m_animation)
            {
                // Past the window end, or for a zero-length window, the value snaps exactly to the
                // target and the animation stops; otherwise Utils.MapRange derives it from the
                // lifetime's place in the window.
                if (m_lifeTime > m_animationTime.Max || m_animationTime.Length() == 0)
                {
                    m_current = m_animationEnd;
                    m_animation = false;
                }
                else
                {
                    m_current = Utils.MapRange((float)m_lifeTime, m_animationTime, m_animationStart, m_animationEnd);
                }
            }
        }

        public bool isNormal()
        {
            // Exact float comparison; it holds after a finished animation because the end value is
            // assigned directly.
            return Current == Normal;
        }
    }
}
