// Stand-in for the Google Play Games plug-in (GooglePlayGames.PlayGamesPlatform) and for Unity's Social
// API (UnityEngine.Social, UnityEngine.SocialPlatforms), written for this project from the calls in src/.
// It is not Google's or Unity's code. Nothing is sent anywhere: sign-in answers PlayGamesPlatform.HostSignIn
// and prints "Play Games: sign in ok|fail"; while signed in, each report prints
// "Play Games: score <id> <value>" / "Play Games: achievement <id> <progress>" and answers success, and the
// UIs print "Play Games: leaderboards UI" / "Play Games: achievements UI". When not signed in (or before
// Activate) reports answer false and nothing is printed.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {

    public interface ILocalUser {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowLeaderboardUI();
        void ShowAchievementsUI();
    }
}

namespace UnityEngine {

    /// <summary>Forwards to the active platform (the one PlayGamesPlatform.Activate() sets).</summary>
    public static class Social {
        /// <summary>The user of no platform: never signed in.</summary>
        class NoUser : ILocalUser {
            public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
        }
        static readonly NoUser noUser = new NoUser();

        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser { get { return Active != null ? Active.localUser : noUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback) {
            if (Active != null) Active.ReportScore(score, board, callback);
            else if (callback != null) callback(false);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            if (Active != null) Active.ReportProgress(achievementID, progress, callback);
            else if (callback != null) callback(false);
        }

        public static void ShowLeaderboardUI() { if (Active != null) Active.ShowLeaderboardUI(); }
        public static void ShowAchievementsUI() { if (Active != null) Active.ShowAchievementsUI(); }
    }
}

namespace GooglePlayGames {

    public class PlayGamesPlatform : ISocialPlatform {
        /// <summary>Host knob: whether the next sign-in succeeds (default true).</summary>
        public static bool HostSignIn = true;
        public static bool DebugLogEnabled { get; set; }

        static PlayGamesPlatform instance;
        public static PlayGamesPlatform Instance {
            get { if (instance == null) instance = new PlayGamesPlatform(); return instance; }
        }

        /// <summary>Makes the Play Games platform the one Social forwards to.</summary>
        public static PlayGamesPlatform Activate() {
            Social.Active = Instance;
            return Instance;
        }

        /// <summary>Signed out, knob back to default, no active platform.</summary>
        public static void HostReset() {
            HostSignIn = true;
            DebugLogEnabled = false;
            instance = null;
            Social.Active = null;
        }

        class LocalUser : ILocalUser {
            public bool signedIn;
            public void Authenticate(Action<bool> callback) {
                signedIn = HostSignIn;
                Engine.Print("Play Games: sign in " + (signedIn ? "ok" : "fail"));
                if (callback != null) callback(signedIn);
            }
        }
        readonly LocalUser user = new LocalUser();

        public ILocalUser localUser { get { return user; } }

        public void ReportScore(long score, string board, Action<bool> callback) {
            if (user.signedIn) Engine.Print("Play Games: score " + board + " " + score.ToString(CultureInfo.InvariantCulture));
            if (callback != null) callback(user.signedIn);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            if (user.signedIn)
                Engine.Print("Play Games: achievement " + achievementID + " " + progress.ToString(CultureInfo.InvariantCulture));
            if (callback != null) callback(user.signedIn);
        }

        public void ShowLeaderboardUI() { if (user.signedIn) Engine.Print("Play Games: leaderboards UI"); }
        public void ShowAchievementsUI() { if (user.signedIn) Engine.Print("Play Games: achievements UI"); }
    }
}
