/*
 * Holds a score rounded to two decimals for display and text substitution, with subclasses tying
 * it either to a profile or to an animal plus a record flag.
 */
using System;
using Animals;
using Model;
using GameUI;

namespace Rankings
{
    public class Score
    {
        public const int SCORE_PRECISION = 2;
        protected float score;
        public float ScoreValue
        {
            get
            {
                // Math.Round on the double value with default midpoint-to-even rounding; for
                // example, 3.14159 becomes 3.14.
                return (float)System.Math.Round(score, SCORE_PRECISION);
            }
        }
        public string DisplayValue
        {
            get
            {
                return Extensions.formatPts(ScoreValue, "0.00");
            }
        }
        public string getFormattedValue(string phrase)
        {
            // Replaces every {points} token; a null phrase throws.
            return phrase.Replace("{points}", Extensions.formatPts(ScoreValue, "0.00"));
        }
    }


    public class ProfileScore : Score
    {
        public Profile profile;
    }


    public class AnimalScore : Score
    {
        public Animal Animal;
        public bool isRecord;

        public AnimalScore(Animal animal, bool isRecord)
        {
            Animal = animal;
            this.isRecord = isRecord;
        }
    }

}
