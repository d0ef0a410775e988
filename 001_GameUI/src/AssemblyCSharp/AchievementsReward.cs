/*
 * Declares an empty AchievementsReward class with no fields or methods.
 */
namespace AssemblyCSharp {
    using Missions;
    using StartNewQuest;

    public class AchievementsReward
    {
    }
}
