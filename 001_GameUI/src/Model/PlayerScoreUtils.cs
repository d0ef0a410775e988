/*
 * Builds localized score strings: each method fetches a text template by key and replaces its
 * placeholder with the value formatted by the matching extension method, with two decimals for all
 * but damage.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace Model
{
    public static class PlayerScoreUtils
    {
        public static string getTextPoints(float points)
        {
            return Common.GetText("score.pts").Replace("{points}", points.formatPts("0.00"));
        }

        public static string getTextWeight(float weight)
        {
            return Common.GetText("score.weight").Replace("{weight}", weight.formatWeight("0.00"));
        }

        public static string getTextDistance(float distance)
        {
            return Common.GetText("score.distance").Replace("{distance}", distance.formatDistance("0.00"));
        }
        
        public static string getTextDamage(float damage)
        {
            // The "0." format gives damage with no fractional digits, unlike the "0.00" used for
            // points, weight and distance.
            return Common.GetText("score.damage").Replace("{damage}", damage.formatDamage("0."));
        }
    }
}
