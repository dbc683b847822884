/*
 * Gathers the string constants that the game's scripts pass as keys: five names of values saved
 * between runs, three leaderboard ids and four event ids, each written once so every scene uses
 * the same text.
 */
namespace Assets.AjedrezyMatematicas
{
    /// <summary>
    /// PlayerPrefs keys, leaderboard ids and event ids shared by the scenes.
    /// </summary>
    public static class AjedrezyMathConsts
    {
        /// <summary>
        /// Renaming one of these keys leaves progress saved under the old text unread.
        /// </summary>
        public const string PlayerNamePref = "Player Name";
        public const string CorrectAnsweredPref = "Correct Answered";
        public const string WrongAnsweredPref = "Wrong Answered";
        public const string AcomulatedPointsPref = "Acomulated Points";
        public const string PointsPref = "Points";

        public const string CorrectAnsweredScore = "LEADERBOARD_ID_CORRECT_ANSWERED";
        public const string AcomulatedPointsScore = "LEADERBOARD_ID_ACOMULATED_POINTS";
        public const string PointsScore = "LEADERBOARD_ID_POINTS";

        public const string CorrectAnsweredEvent = "EVENT_ID_CORRECT_ANSWERED";
        public const string WrongAnsweredEvent = "EVENT_ID_WRONG_ANSWERED";
        public const string FailedLevelEvent = "EVENT_ID_FAILED_LEVEL";
        public const string CompletedLevelEvent = "EVENT_ID_COMPLETED_LEVEL";
    }
}
