/*
 * Holds an optional float lower and upper bound and tests values against them with a small
 * tolerance. getFirst reports the one bound that is set, and round converts both bounds to the
 * unsigned-integer form.
 */
using UnityEngine;

public struct MinMaxOptional {
    public const float REQUIREMENT_EPSILON = 0.0001f;

    public float? Min;
    public float? Max;

    public bool containsRequirement(float val) {

        // A value below Min fails only when it is more than REQUIREMENT_EPSILON away, so with Min
        // 5, val 4.99995 still passes.
        if (this.Min.HasValue && this.Min.Value > val && Mathf.Abs(this.Min.Value - val) > REQUIREMENT_EPSILON) {
            return false;
        }
        if (this.Max.HasValue && this.Max.Value < val && Mathf.Abs(this.Max.Value - val) > REQUIREMENT_EPSILON) {
            return false;
        }
        return true;
    }

    public float getFirst() {
        if (this.Min.HasValue && this.Max.HasValue) {
            Log.Warning("MinMaxOptional has both Min and Max non-null, this is invalid for weapon requirement.");
        } else if (!this.Min.HasValue && !this.Max.HasValue) {
            Log.Warning("MinMaxOptional has both Min and Max null, this is impossible for weapon requirement that failed.");
        }
        // Min wins when both bounds are set, and 0 is returned when neither is.
        if (this.Min.HasValue) {
            return this.Min.Value;
        }
        if (this.Max.HasValue) {
            return this.Max.Value;
        }
        return 0.0f;
    }

    public override string ToString() {
        return "MinMaxOptional[" + this.Min + "," + this.Max + "]";
    }

    public MinMaxUIntOptional round() {
        return new MinMaxUIntOptional() {
            Min = this.Min.HasValue ? (uint?)Mathf.RoundToInt(this.Min.Value) : null,
            Max = this.Max.HasValue ? (uint?)Mathf.RoundToInt(this.Max.Value) : null,
        };
    }
}
