// Stands in for Google Play Games' PlayGamesPlatform as the game's nodes call it: a device on which
// sign-in works only once a test says the player accepts it, and which keeps the scores and
// achievement progress posted and the display last shown. Answers come back on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();

        public static bool DebugLogEnabled { get; set; }

        static PlayGamesPlatform()
        {
            Time.Resetting += () => { Instance = new PlayGamesPlatform(); DebugLogEnabled = false; };
        }

        /// <summary>Whether the player accepts the sign-in; false until a test sets it.</summary>
        public bool canSignIn;
        /// <summary>The best score posted to each leaderboard.</summary>
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        /// <summary>The display on screen: "achievements", or the leaderboard id shown.</summary>
        public string display;

        bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            bool success = authenticated = canSignIn;
            ServiceReplies.Post(() => callback(success));
        }

        public void SignOut()
        {
            authenticated = false;
        }

        public bool IsAuthenticated()
        {
            return authenticated;
        }

        public void ShowAchievementsUI()
        {
            display = "achievements";
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            display = leaderboardId;
        }

        public void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            bool success = authenticated && !string.IsNullOrEmpty(achievementId);
            if (success)
            {
                achievements[achievementId] = progress;
            }
            ServiceReplies.Post(() => callback(success));
        }

        public void ReportScore(long score, string leaderboardId, Action<bool> callback)
        {
            bool success = authenticated && !string.IsNullOrEmpty(leaderboardId);
            if (success)
            {
                long best;
                scores.TryGetValue(leaderboardId, out best);
                scores[leaderboardId] = Math.Max(best, score);
            }
            ServiceReplies.Post(() => callback(success));
        }
    }
}
