/*
 * Slider whose knob moves along an arc of a circle, driven by a pointer or by setValue. A pointer
 * press records its id, so only that pointer then moves the knob. Each position is turned into a
 * fraction of a full turn, clamped to the arc between m_startPercentage and m_endPercentage,
 * mapped to a value from 0 to 1 (reversed when flipDirection is set) and reported to the single
 * listener. setKnobPostition turns a fraction back into a knob position on a circle whose radius
 * is half the width times r_offset_ratio.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace Gui
{
    public class RadialSlider : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
    {
        public Image knob;
        public bool flipDirection = false;
        public delegate void OnValuChangedAction(float percentage);

        /// <summary>
        /// Replaces any earlier listener; only one is held.
        /// </summary>
        public void AddListener(OnValuChangedAction listener)
        {
            m_onValuChangedActionListener = listener;
        }

        private OnValuChangedAction m_onValuChangedActionListener;

        private Vector2 m_inputPosition;
        /// <summary>
        /// Arc ends as fractions of a turn counted from the left: about 0.033 and 0.194.
        /// </summary>
        private float m_startPercentage = 2f/60f, m_endPercentage = 7f/36f;
        private int? m_touchId;

        private float r_offset_ratio = .59f;
        private float m_lastValue = 0;

        private void Awake()
        {
            reset();
        }

        public void reset()
        {
            if (flipDirection)
                setKnobPostition(m_endPercentage);
            else
                setKnobPostition(m_startPercentage);
        }


        public void OnBeginDrag(PointerEventData eventData)
        {
            if (m_touchId != null && m_touchId == eventData.pointerId)
                updateValue(eventData.position);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (m_touchId != null && m_touchId == eventData.pointerId)
                updateValue(eventData.position);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (m_touchId != null && m_touchId == eventData.pointerId)
                updateValue(eventData.position);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            m_touchId = eventData.pointerId;
            updateValue(eventData.position);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (m_touchId != null && m_touchId == eventData.pointerId)
                m_touchId = null;
        }

        private void updateValue(Vector2 position)
        {
            GraphicRaycaster graphicRaycaster = GetComponentInParent<GraphicRaycaster>();
            // Without a GraphicRaycaster above, there is no camera for the conversion and the
            // input is ignored.
            if (graphicRaycaster != null)
            {
                Vector2 localPos;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, position, graphicRaycaster.eventCamera, out localPos);
                var p = calculatePercentage(localPos);

                // Fractions above 0.25 lie past the top of the circle and are dropped rather than
                // clamped; 0 to 0.25 covers the upper-left quarter.
                if (p > .25f)
                    return;

                p = normalizePercentage(p);
                var value = castPercentageToValue(p);

                if (value != m_lastValue)
                {
                    if (m_onValuChangedActionListener != null)
                        m_onValuChangedActionListener(value);
                    m_lastValue = value;
                    setKnobPostition(p);
                }
            }
        }

        public void setValue(float value)
        {
            // Unlike pointer input, this always notifies the listener, even for an unchanged
            // value, and does not clamp the value.
            m_lastValue = value; 
            if (m_onValuChangedActionListener != null)
                m_onValuChangedActionListener(value);
            setKnobPostition(castValueToPercentage(value));
        }

        private float calculatePercentage(Vector2 localPos)
        {
            // Fraction of a turn counted from the left: a point straight up gives atan2(-1, 0) =
            // -90 degrees, so (-90 + 180) / 360 = 0.25, and a point to the right gives 0.5.
            return (Mathf.Atan2(-localPos.y ,  localPos.x) * 180/Mathf.PI + 180)/360;// left-top to right-top
        }

        private float normalizePercentage(float p)
        {
            if (p >= m_endPercentage)
            {
                return m_endPercentage;
            }
            if (p <= m_startPercentage)
            {
                return m_startPercentage;
            }
            return p;
        }

        private float castPercentageToValue(float p)
        {
            // Example: p at m_startPercentage gives 0, p at m_endPercentage gives 1, and halfway
            // between gives 0.5.
            float result = (p - m_startPercentage) / (m_endPercentage - m_startPercentage);
            return (flipDirection) ? 1f - result : result;
        }

        private float castValueToPercentage(float value)
        {
            if (flipDirection)
                value = 1 - value;
            return m_startPercentage + (value * (m_endPercentage - m_startPercentage));
        }

        private void setKnobPostition(float p)
        {
            // Matches calculatePercentage: p 0 puts the knob at (-radius, 0) on the left and p
            // 0.25 at (0, radius) on top. With width 200 the radius is 59.
            var angle = p * Mathf.PI * 2;
            var ang90 = Mathf.PI / 2;
            float radius = (transform as RectTransform).rect.width / 2 * r_offset_ratio;
            float x = Mathf.Sin(angle - ang90) * radius;
            float y = Mathf.Cos(angle - ang90) * radius;
            knob.transform.localPosition = new Vector2(x, y);
        }
    }
}
