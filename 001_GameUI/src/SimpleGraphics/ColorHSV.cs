/*
 * Converts colors between RGB and HSV and blends them in HSV space. fromRGB fills the public h, s
 * and v fields, with h in degrees, and toRGB reads them back into an opaque Color. Black is stored
 * with h = -1. toRGB ignores h whenever s is 0, so that marker never reaches the sector math. lerp
 * blends s and v linearly and blends h along the shorter way round the hue circle.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class ColorHSV
    {
        public ColorHSV()
        {
        }

        public ColorHSV(Color c)
        {
            fromRGB(c.r, c.g, c.b);
        }

        public float h;
        public float s;
        public float v;

        public void fromRGB(float r, float g, float b)
        {
            float fmin = System.Math.Min(r, System.Math.Min(g, b));
            float fmax = System.Math.Max(r, System.Math.Max(g, b));

            v = fmax;
            float delta = fmax - fmin;
            // With every channel at 0, saturation has no meaning, so h = -1 marks that there is no
            // hue.
            if (0f == fmax)
            {
                s = 0f;
                h = -1f;
            } 
            else
            {
                // When delta is 0 (a grey that isn't black), s=0 and the hue divisions below
                // are skipped, leaving h at 0.
                s = delta/fmax;
                if (0f == delta)
                {
                    h = 0f;
                }
                else if (r == fmax)
                {
                    // Each branch places the hue relative to the largest channel before the
                    // scaling by 60. Example: r=1, g=0, b=0.5 gives delta 1 and h = -0.5, which
                    // becomes -30 degrees and then wraps to 330.
                    h = (g - b)/delta;
                }
                else if (g == fmax)
                {
                    h = 2f + (b - r)/delta;
                }
                else {
                    h = 4f + (r - g)/delta;
                }
                h *= 60f;
                if (h < 0f)
                {
                    h += 360f;
                }
            }
        }

        public Color toRGB()
        {
            if (0f == s)
            {
                return new Color(v, v, v);
            }
            else
            {
                // i is the 60-degree sector (0 to 5) and f is the position within it. h = 360
                // gives 6 % 6 = 0, which is the red sector again. Example: h = 90 gives i = 1 and
                // f = 0.5, so the result is (v*(1 - 0.5*s), v, v*(1 - s)).
                int i = System.Convert.ToInt32(System.Math.Floor(h/60f)) % 6;
                float f = h/60f - Mathf.Floor(h/60f);

                float p = v*(1f - s);
                float q = v*(1f - s*f);
                float t = v*(1f - s*(1f - f));
                if (0 == i)
                {
                    return new Color(v, t, p, 1f);
                }
                else if (1 == i)
                {
                    return new Color(q, v, p, 1f);
                }
                else if (2 == i)
                {
                    return new Color(p, v, t, 1f);
                }
                else if (3 == i)
                {
                    return new Color(p, q, v, 1f);
                }
                else if (4 == i)
                {
                    return new Color(t, p, v, 1f);
                }
                else 
                {
                    return new Color(v, p, q, 1f);
                }
            }
        }

        public static ColorHSV lerp(ColorHSV a, ColorHSV b, float t)
        {
            ColorHSV res = new ColorHSV();
            res.s = a.s + (b.s - a.s)*t;
            res.v = a.v + (b.v - a.v)*t;
            // LerpAngle takes the shorter arc and can leave the 0 to 360 range. From 350 to 10 at
            // t = 0.5 it returns 360. The loops wrap the result into 0 to 360 but keep 360 itself,
            // and toRGB handles 360 the same as 0.
            float l = Mathf.LerpAngle(a.h, b.h, t);
            for (; l < 0f; l += 360f) { }
            for (; l > 360f; l -= 360f) { }
            res.h = l;
            return res;
        }
    }
}
