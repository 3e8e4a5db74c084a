// Stand-in for Unity's Social API (no Unity runs here). The default platform is Game Center on
// iOS; a sign-in always succeeds, and each leaderboard keeps its best score in memory.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// Unity's ILocalUser also carries profile fields, friends and a second Authenticate overload;
    /// this stub has only these two members.
    /// </summary>
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public class Local : ILocalUser
    {
        readonly string platformName;
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public Local(string platformName) { this.platformName = platformName; }

        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Engine.Print("[" + platformName + "] signed in");
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!authenticated)
            {
                callback(false);
                return;
            }
            if (!best.ContainsKey(board) || score > best[board])
            {
                best[board] = score;
            }
            Engine.Print("[" + platformName + "] score " + score + " reported to " + board);
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            Engine.Print("[" + platformName + "] leaderboards:");
            foreach (var pair in best)
            {
                Engine.Print("  " + pair.Key + ": " + pair.Value);
            }
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static Local active;

        /// <summary>
        /// Unity types Social.Active as ISocialPlatform; here it is the concrete Local.
        /// </summary>
        public static Local Active
        {
            get { return active ?? (active = new Local(Application.platform == RuntimePlatform.IPhonePlayer ? "Game Center" : "Local")); }
            set { active = value; }
        }

        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }
}
