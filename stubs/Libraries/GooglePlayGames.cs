// Replaces Google Play Games (a sign-in and leaderboard service): a plain stand-in. Sign-in
// answers true; reported scores are kept per board for the whole process, across scene loads
// and platform objects, and printed on request.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static readonly Dictionary<string, List<long>> boards = new Dictionary<string, List<long>>();

        public static void Activate() { Social.Active = new PlayGamesPlatform(); }
        public ILocalUser localUser { get { return this; } }
        public void Authenticate(Action<bool> callback) { callback(true); }
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!boards.ContainsKey(board)) boards[board] = new List<long>();
            boards[board].Add(score);
            callback(true);
        }
        public void ShowLeaderboardUI(string board)
        {
            List<long> scores;
            boards.TryGetValue(board, out scores);
            Debug.Log("Leaderboard " + board + ": " + (scores == null ? "no scores" : string.Join(", ", scores)));
        }
    }
}
