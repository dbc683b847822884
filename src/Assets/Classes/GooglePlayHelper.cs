/*
 * Sends achievement unlocks, leaderboard scores and event increments to Google Play Games, but
 * only while the Play Games platform reports a signed-in player; otherwise each call does nothing.
 * Every report callback is empty, so a failed report is ignored.
 */
using GooglePlayGames;
using UnityEngine;

namespace Assets.Classes
{
    public static class GooglePlayHelper
    {
        public static void UnlockAchievement(string id)
        {
            if (PlayGamesPlatform.Instance.IsAuthenticated())
            {
                // A progress of 100 reports the achievement as fully completed.
                UnityEngine.Social.ReportProgress(id, 100, (bool success) =>
                {
                });
            }
        }

        public static void ReportScore(string id, int score)
        {
            if (PlayGamesPlatform.Instance.IsAuthenticated())
            {
                UnityEngine.Social.ReportScore(score, id, (bool success) => { });
            }
        }

        /// <summary>
        /// Reports a running total kept in PlayerPrefs under playerPref, not the increment itself.
        /// For example, a stored 30 plus newScore 5 stores and reports 35. Nothing is added to the
        /// total while signed out.
        /// </summary>
        public static void AddReportScore(string id, int newScore, string playerPref)
        {
            if (PlayGamesPlatform.Instance.IsAuthenticated())
            {
                int actualScore = PlayerPrefs.GetInt(playerPref, 0);
                // The new total is stored before the report, so a second call made before this
                // report's callback runs adds to it.
                PlayerPrefs.SetInt(playerPref, actualScore + newScore);

                UnityEngine.Social.ReportScore(
                    actualScore + newScore,
                    id,
                    (bool success) => { });
            }
        }

        public static void AddEvent(string id)
        {
            if (PlayGamesPlatform.Instance.IsAuthenticated())
            {
                PlayGamesPlatform.Instance.Events.IncrementEvent(id, 1);
            }
        }
    }
}
