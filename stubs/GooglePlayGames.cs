// Stand-in for the Google Play Games plug-in (GooglePlayGames): sign-in succeeds for the local
// player; scores, progress and achievement steps are kept in memory and its screens print them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance;
        readonly Dictionary<string, long> placares = new Dictionary<string, long>();
        readonly Dictionary<string, double> progressos = new Dictionary<string, double>();
        readonly Dictionary<string, int> passos = new Dictionary<string, int>();

        public bool authenticated { get; private set; }

        public ILocalUser localUser
        {
            get { return this; }
        }

        /// <summary>
        /// Makes Play Games the platform that Social calls.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            Instance ??= new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Console.WriteLine("[Play Games] signed in");
            callback(true);
        }

        /// <summary>
        /// The leaderboard keeps each player's best score.
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            placares[board] = Math.Max(score, placares.GetValueOrDefault(board));
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            progressos[achievementID] = Math.Max(progress, progressos.GetValueOrDefault(achievementID));
            callback(true);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            passos[achievementID] = passos.GetValueOrDefault(achievementID) + steps;
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            foreach (var placar in placares)
            {
                Console.WriteLine("[Leaderboard] " + placar.Key + ": " + placar.Value);
            }
        }

        public void ShowAchievementsUI()
        {
            foreach (var passo in passos)
            {
                Console.WriteLine("[Achievements] " + passo.Key + ": " + progressos.GetValueOrDefault(passo.Key) + "%, " + passo.Value + " steps");
            }
        }
    }
}

// Only imported by the scripts.
namespace GooglePlayGames.BasicApi
{
}
