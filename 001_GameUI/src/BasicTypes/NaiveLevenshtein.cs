/*
 * Computes the edit distance between two strings: the fewest single-character insertions,
 * deletions and substitutions that turn one string into the other.
 */
using System;

namespace BasicTypes
{
    /// <summary>
    /// Small implementation of the Levenshtein Distance.
    /// </summary>
    public class NaiveLevenshtein
    {
        public NaiveLevenshtein()
        {
            // not necessary in this case my friend ;-)
        }

        public int distance( string s, string t )
        {
            if( s == t )
            {
                return 0;
            }

            if (s.Length == 0)
            {
                return t.Length;
            }

            if (t.Length == 0)
            {
                return s.Length;
            }

            int n = s.Length;
            int m = t.Length;

            // d[i, j] is the distance between the first i characters of s and the first j of t;
            // row 0 and column 0 hold the cost against an empty string.
            int[ , ] d = new int[n + 1, m + 1];

            for (int i = 0; i <= n; d[i, 0] = i++) ;
            for (int i = 0; i <= m; d[0, i] = i++) ;

            for (int i = 1; i <= n; ++i)
            {
                for (int j = 1; j <= m; ++j)
                {
                    int cost = (t[j - 1] == s[i - 1]) ? 0 : 1;

                    // Takes the cheapest of a deletion, an insertion, or a match or substitution.
                    // Example: "cat" to "cut" ends at 1, one substitution.
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }

            return d[n, m];
        }
    }
}
