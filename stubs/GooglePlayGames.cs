// Stand-in for Google Play Games. Sign-in succeeds as the machine's user unless the setting
// PLAYGAMES_SIGNED_OUT=1 says the player is signed out. Reported scores, unlocked achievements and
// event counts are kept for the run and printed; signed out, a report fails and nothing is kept.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        /// <summary>Best score by leaderboard id.</summary>
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        /// <summary>Progress by achievement id; 100 is unlocked.</summary>
        public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        public readonly EventsClient Events;
        private bool authenticated;

        private PlayGamesPlatform()
        {
            Events = new EventsClient(this);
        }

        /// <summary>
        /// The configuration holds no settings in this stand-in.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public bool IsAuthenticated()
        {
            return authenticated;
        }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public string userName
        {
            get { return Environment.UserName; }
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = Environment.GetEnvironmentVariable("PLAYGAMES_SIGNED_OUT") != "1";
            callback(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                scores[board] = Math.Max(score, scores.GetValueOrDefault(board));
                Console.WriteLine("Play Games: score " + score + " on " + board);
            }
            callback(authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated)
            {
                achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
                Console.WriteLine("Play Games: achievement " + achievementID + " at " + progress + " %");
            }
            callback(authenticated);
        }

        /// <summary>
        /// Prints each achievement's kept progress to the console; Play Games itself opens its
        /// achievements screen.
        /// </summary>
        public void ShowAchievementsUI()
        {
            foreach (KeyValuePair<string, double> achievement in achievements)
            {
                Console.WriteLine("Achievement " + achievement.Key + ": " + achievement.Value + " %");
            }
        }

        /// <summary>
        /// Prints the best score kept for each leaderboard, where Play Games shows its leaderboard
        /// screen.
        /// </summary>
        public void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> score in scores)
            {
                Console.WriteLine("Leaderboard " + score.Key + ": " + score.Value);
            }
        }

        public class EventsClient
        {
            /// <summary>Count by event id.</summary>
            public readonly Dictionary<string, uint> counts = new Dictionary<string, uint>();
            private readonly PlayGamesPlatform platform;

            internal EventsClient(PlayGamesPlatform platform)
            {
                this.platform = platform;
            }

            public void IncrementEvent(string eventId, uint stepsToIncrement)
            {
                if (platform.authenticated)
                {
                    counts[eventId] = counts.GetValueOrDefault(eventId) + stepsToIncrement;
                    Console.WriteLine("Play Games: event " + eventId + " = " + counts[eventId]);
                }
            }
        }
    }
}
