/*
 * Smoothing filters that take one float sample at a time. add stores the sample and returns the
 * filtered value, which get also returns until the next add. FilterNone passes the last sample
 * through. FilterSMA averages up to n recent samples. FilterEMA blends each sample into a running
 * value with weight a.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BasicTypes {
    public abstract class Filter {
        public abstract float get();

        public abstract float add(float v);
    }

    public class FilterNone : Filter {
        private float m_last;

        public override float add(float v) {
            m_last = v;
            return get();
        }

        public override float get() {
            return m_last;
        }
    }

    /// <summary>
    /// SMA - SIMPLE MOVING AVERAGE
    /// 
    /// http://en.wikipedia.org/wiki/Moving_average
    /// 
    /// </summary>
    public class FilterSMA : Filter {
        private List<float> samples = new List<float>();
        private int m_n = 3;

        public int n {
            get {
                return m_n;
            }
            set {
                m_n = Mathf.Max(1, value);
            }
        }

        public override float get() {
            float am = 0;
            for (int i = 0; i < samples.Count; i++) {
                am += samples[i];
            }
            // Divides by n rather than by samples.Count, so the result is scaled down until n
            // samples have been added: with n=3, a first add(6) returns 2.
            return am / n;
        }

        public override float add(float v) {
            samples.Add(v);

            // Trims from the front until only the newest n samples remain, which also shrinks the
            // list at once if n was lowered.
            if (samples.Count > n) {
                samples.RemoveRange(0, samples.Count - n);
            }
            return get();
        }
    }

    /// <summary>
    /// EMA - EXPONENTIAL MOVING AVERAGE
    /// 
    /// http://en.wikipedia.org/wiki/Moving_average
    /// 
    /// </summary>
    public class FilterEMA : Filter {
        public float val;
        public float a = 0.5f;

        public override float get() {
            return val;
        }

        public override float add(float v) {
            // val starts at 0, so with a=0.5 a first add(10) returns 5 and a second add(10)
            // returns 7.5.
            val = (1 - a) * val + a * v;
            return get();
        }
    }
}
