/*
 * Computes one property's value over time, as a float, int, color or bool. A caller runs start
 * once with the time and the property's current value, then calls getValue with later times. Time
 * past the duration, or a rewind, marks the animator finished, fires m_onFinish once and returns
 * the end value from then on. LOOP and PING_PONG fold elapsed time into the duration before
 * easing, so those animators finish only after a rewind.
 */
using UGUI;
using UnityEngine;

namespace UGUI.Animations
{
   public abstract class UGUI_Animator
   {
      /// <summary>
      /// Invoked once, on the first getValue that finds the animation over.
      /// </summary>
      public OnFinish m_onFinish;
      /// <summary>
      /// Uses the same time units passed to start and getValue; in LOOP mode the elapsed time is
      /// taken modulo this, so a zero duration yields NaN there.
      /// </summary>
      public float m_duration;
      public EMode m_mode;
      public ELoop looped;
      /// <summary>
      /// Set together with m_current_time by start; getValue then moves only m_current_time.
      /// </summary>
      protected float m_start_time;
      protected float m_current_time;

      private bool m_started;
      private bool m_finished;
      /// <summary>
      /// Set by rewind; the next getValue treats the animation as over, whatever the time.
      /// </summary>
      private bool m_rewinded;

      /// <summary>
      /// ABSOLUTE animates from m_from as given; RELATIVE offsets m_from by the property's value at
      /// start.
      /// </summary>
      public enum EMode
      {
         ABSOLUTE,
         RELATIVE
      }

      /// <summary>
      /// Folded time never exceeds the duration, so LOOP and PING_PONG animators never end by time
      /// alone.
      /// </summary>
      public enum ELoop
      {
         NONE,
         LOOP,
         PING_PONG
      }

      public delegate void OnFinish();

      public Easing.EasingType m_easing = Easing.EasingType.LINEAR;

      protected abstract void onStart(object lastValue);

      protected abstract object getCurrentValue();

      protected UGUI_Animator()
      {
      }

      /// <summary>
      /// A RELATIVE float with m_from 5 started on a property holding 10 animates from 15. start
      /// should run once, because each call adds to m_from again.
      /// </summary>
      public void start(float t, object startValue)
      {
         m_started = true;
         m_start_time = m_current_time = t;
         if (m_mode == EMode.RELATIVE)
         {
            onStart(startValue);
         }
         else
         {
            onStart(null);
         }
      }

      public object getValue(float t)
      {
         m_current_time = t;
         // The finished flag is set before getCurrentValue runs, so this very call already returns
         // the end value.
         if ((timeInLoop() > m_duration) || m_rewinded)
         {
            m_current_time = m_start_time + m_duration;
            if (!m_finished)
            {
               m_finished = true;
               if (m_onFinish != null)
                  m_onFinish();
            }
         }
         return getCurrentValue();
      }

      public bool isStarted()
      {
         return m_started;
      }

      public bool isFinished()
      {
         return m_finished;
      }

      public void rewind()
      {
         m_rewinded = true;
      }

      protected float calculateFloatValue(float from, float to)
      {
         // A finished animator returns the end value directly, with no easing or looping.
         if (m_finished)
         {
            return to;
         }

         // A time earlier than the start yields the start value.
         if (m_current_time < m_start_time)
         {
            return from;
         }

         float t = timeInLoop();
         // For example, if ease returns 0.25 for an animation from 0 to 10, the result is 2.5.
         float res = from + (to - from) * Easing.ease(m_easing, t, m_duration);
         return res;
      }

      private float timeInLoop()
      {
         // Negative elapsed time is clamped to zero.
         float time = Mathf.Max(0, m_current_time - m_start_time);
         switch (looped)
         {
            case ELoop.LOOP:
               // With a duration of 2 and 5 elapsed, this returns 1.
               return time % m_duration;
            case ELoop.PING_PONG:
               // With a duration of 2 and 3 elapsed, Mathf.PingPong returns 1, on its way back
               // down.
               return Mathf.PingPong(time, m_duration);
            case ELoop.NONE:
            default:
               return time;
         }
      }
   }


   public class UGUI_FloatAnimator : UGUI_Animator
   {
      public float m_from;
      public float m_to;

      public UGUI_FloatAnimator()
      {
      }

      protected override void onStart(object startValue)
      {
         if (startValue != null)
         {
            // Only the start is offset: m_from 5 with a current value of 10 becomes 15, while m_to
            // stays absolute.
            m_from += (float)startValue;
         }
      }

      protected override object getCurrentValue()
      {
         return calculateFloatValue(m_from, m_to);
      }
   }


   public class UGUI_IntAnimator : UGUI_Animator
   {
      public int m_from;
      public int m_to;

      public enum ERoundMode
      {
         ROUND,
         FLOOR,
         CEIL
      }

      public ERoundMode m_roundMode = ERoundMode.ROUND;

      protected override void onStart(object startValue)
      {
         if (startValue != null)
         {
            // The unboxing cast requires the property to hold an int exactly.
            m_from += (int)startValue;
         }
      }

      protected override object getCurrentValue()
      {
         float floatValue = calculateFloatValue(m_from, m_to);
         // For an eased value of 2.5, FLOOR gives 2, CEIL gives 3, and ROUND gives 2 because
         // Mathf.RoundToInt rounds halves to even.
         switch (m_roundMode)
         {
            case ERoundMode.FLOOR:
               return Mathf.FloorToInt(floatValue);
            case ERoundMode.CEIL:
               return Mathf.CeilToInt(floatValue);
            case ERoundMode.ROUND:
            default:
               return Mathf.RoundToInt(floatValue);
         }
      }
   }

   public class UGUI_ColorAnimator : UGUI_Animator
   {
      public Color m_from;
      public Color m_to;

      protected override void onStart(object startValue)
      {
         if (startValue != null)
         {
            Color currentValue = (Color)startValue;
            // Channels are summed, so m_from can go above 1; calculateColorValue clamps the output
            // instead.
            m_from = new Color(currentValue.r + m_from.r,
               currentValue.g + m_from.g,
               currentValue.b + m_from.b,
               currentValue.a + m_from.a);
         }
      }

      protected override object getCurrentValue()
      {
         return calculateColorValue();
      }

      private Color calculateColorValue()
      {
         // Each channel is eased separately and clamped to the range 0 to 1.
         float r = Mathf.Clamp(calculateFloatValue(m_from.r, m_to.r), 0, 1);
         float g = Mathf.Clamp(calculateFloatValue(m_from.g, m_to.g), 0, 1);
         float b = Mathf.Clamp(calculateFloatValue(m_from.b, m_to.b), 0, 1);
         float a = Mathf.Clamp(calculateFloatValue(m_from.a, m_to.a), 0, 1);
         return new Color(r, g, b, a);
      }
   }

   public class UGUI_BoolAnimator : UGUI_Animator
   {
      public bool m_from;
      public bool m_to;

      protected override void onStart(object startValue)
      {
         // Unlike the numeric animators, RELATIVE mode replaces m_from with the current value
         // rather than adding to it.
         if (startValue != null)
            m_from = (bool)startValue;
      }

      protected override object getCurrentValue()
      {
         return calculateBoolValue();
      }

      /// <summary>
      /// The result is m_from for the first half of the eased range
      /// and m_to after.
      /// </summary>
      private bool calculateBoolValue()
      {
         // Once finished, the eased float is 1, so the result is m_to.
         return calculateFloatValue(0, 1) < 0.5f ? m_from : m_to;
      }
   }
} // end of namespace
