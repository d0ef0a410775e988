/*
 * Holds optional unsigned bounds and checks values inclusively with no tolerance; an unset bound
 * leaves that side open.
 */
using UnityEngine;

public struct MinMaxUIntOptional {
    public uint? Min;
    public uint? Max;

    public bool containsRequirement(uint val) {
        if (this.Min.HasValue && this.Min.Value > val) {
            return false;
        }
        if (this.Max.HasValue && this.Max.Value < val) {
            return false;
        }
        return true;
    }
}
