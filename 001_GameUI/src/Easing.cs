/*
 * Turns elapsed time into eased animation progress. ease looks up the curve for an EasingType in a
 * static table and applies it to current/length. That value is 0 at the start and 1 at the end for
 * most curves. The length must be nonzero.
 */
using System.Collections.Generic;

public static class Easing
{
    public enum EasingType
    {
        CONST,
        LINEAR,
        EASE_IN,
        EASE_OUT,
        EASE_IN_OUT,
        EASE_IN_EXPO,
        EASE_OUT_EXPO,
        BACK_IN,
        BACK_OUT,
    }

    delegate float EaseFunction(float current, float length);

    /// <summary>
    /// Every EasingType member has an entry here, so the fallback in ease is reached only for
    /// values cast from outside the enum.
    /// </summary>
    static Dictionary<EasingType, EaseFunction> easeFunctions = new Dictionary<EasingType, EaseFunction>()
    {
        { EasingType.CONST, easeConst },
        { EasingType.LINEAR, easeLinear },
        { EasingType.EASE_IN, easeIn },
        { EasingType.EASE_OUT, easeOut },
        { EasingType.EASE_IN_OUT, easeInOut },
        { EasingType.EASE_IN_EXPO, easeInExpo },
        { EasingType.EASE_OUT_EXPO, easeOutExpo },
        { EasingType.BACK_IN, easeBackIn },
        { EasingType.BACK_OUT, easeBackOut },
    };

    public static float ease(EasingType type, float m_current, float m_length)
    {
        EaseFunction function;

        if (easeFunctions.TryGetValue(type, out function))
        {
            return function(m_current, m_length);
        }

        // Unknown types return length unchanged, the same as the CONST curve.
        return m_length;
    }

    /// <summary>
    /// Ignores progress and returns length itself, not a 0..1 fraction.
    /// </summary>
    static float easeConst(float current, float length)
    {
        return length;
    }

    static float easeLinear(float current, float length)
    {
        return current / length;
    }

    static float easeIn(float current, float length)
    {
        // Cubic start: halfway through, x = 0.5 gives 0.125.
        float x = current / length;
        return x * x * x;
    }

    static float easeOut(float current, float length)
    {
        // Shifts x into -1..0 so the cubic decelerates: halfway, x = -0.5 gives -0.125 + 1 =
        // 0.875.
        float x = current / length - 1.0f;
        return x * x * x + 1.0f;
    }

    static float easeInOut(float current, float length)
    {
        // Doubles progress so each half uses its own cubic: a quarter through gives 0.5 * 0.125 =
        // 0.0625, three quarters gives 0.5 * (-0.125 + 2) = 0.9375.
        float x = 2.0f * (current / length);

        if (x < 1.0f)
        {
            return 0.5f * (x * x * x);
        }

        x -= 2.0f;
        return 0.5f * (x * x * x + 2.0f);
    }

    static float easeInExpo(float current, float length)
    {
        float x = current / length;

        // Starts near zero rather than exactly zero: x = 0 gives 2^-10, about 0.001, and x = 1
        // gives 1.
        return UnityEngine.Mathf.Pow(2, 10 * (x - 1));
    }

    static float easeOutExpo(float current, float length)
    {
        float x = current / length;

        // Mirror of the expo-in curve: x = 0 gives 0 and x = 1 gives about 0.999.
        return -UnityEngine.Mathf.Pow(2, -10 * x) + 1;
    }

    /// <summary>
    /// Overshoot of the back curves: about 10% past the ends.
    /// </summary>
    const float BACK_OVERSHOOT = 1.70158f;

    /// <summary>
    /// Cubic ease-in that first dips below 0 (to about -0.1) before rising to 1.
    /// </summary>
    static float easeBackIn(float current, float length)
    {
        float x = current / length;
        return x * x * ((BACK_OVERSHOOT + 1.0f) * x - BACK_OVERSHOOT);
    }

    /// <summary>
    /// Mirror of easeBackIn: rises past 1 (to about 1.1) and settles back to 1 at the end.
    /// </summary>
    static float easeBackOut(float current, float length)
    {
        float x = current / length - 1.0f;
        return x * x * ((BACK_OVERSHOOT + 1.0f) * x + BACK_OVERSHOOT) + 1.0f;
    }
}
