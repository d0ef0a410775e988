/*
 * Collects timestamped text entries in one static buffer that grows until flush replaces it;
 * toString returns everything appended since the last flush.
 */
using UnityEngine;
using System.Text;

namespace Assets.Code.Utils
{
    // used for analizing intermittent bugs
    public class InternalLog
    {
        private static StringBuilder sb = new StringBuilder();

        public static void appendLine( string s )
        {
            // No newline is added, so each entry is separated only by its leading "#" and seconds
            // since startup, e.g. "#12.34:text".
            sb.Append("#" + Time.realtimeSinceStartup.ToString("0.00") + ":" + s);
        }

        public static string toString()
        {
            return sb.ToString();
        }

        public static void flush()
        {
            sb = new StringBuilder();
        }
    }

}
