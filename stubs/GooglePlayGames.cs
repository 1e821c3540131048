// Stand-in for the Google Play Games plugin and its sign-in service, which need a device and a
// Google account. It is not rebuilt here: sign-in always succeeds, and scores and achievements are
// kept in memory for the player's session, with the screens written to the log.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames {

    public class PlayGamesPlatform : ISocialPlatform {

        static PlayGamesPlatform instance;

        public static bool DebugLogEnabled { get; set; }

        public readonly PlayGamesClientConfiguration Configuration;

        bool signedIn;
        readonly List<string> unlocked = new List<string>();
        readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();

        PlayGamesPlatform(PlayGamesClientConfiguration configuration) {
            Configuration = configuration;
        }

        /// <summary>
        /// Builds the platform instance with this configuration, its player signed out.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) {
            instance = new PlayGamesPlatform(configuration);
        }

        /// <summary>
        /// Makes the instance the active social platform, building one with a default
        /// configuration when InitializeInstance has not run.
        /// </summary>
        public static void Activate() {
            if (instance == null) {
                InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
            }
            Social.Active = instance;
        }

        public ILocalUser localUser {
            get { return new LocalUser(this); }
        }

        public void ReportScore(long score, string board, Action<bool> callback) {
            Log("ReportScore " + board + " " + score);
            if (signedIn) {
                long best;
                if (!bestScores.TryGetValue(board, out best) || score > best) {
                    bestScores[board] = score;
                }
            }
            callback(signedIn);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            Log("ReportProgress " + achievementID + " " + progress);
            if (signedIn && progress >= 100 && !unlocked.Contains(achievementID)) {
                unlocked.Add(achievementID);
            }
            callback(signedIn);
        }

        public void ShowAchievementsUI() {
            Debug.Log("Achievements screen: " + string.Join(", ", unlocked));
        }

        public void ShowLeaderboardUI() {
            List<string> boards = new List<string>();
            foreach (KeyValuePair<string, long> board in bestScores) {
                boards.Add(board.Key + " " + board.Value);
            }
            Debug.Log("Leaderboard screen: " + string.Join(", ", boards));
        }

        static void Log(string message) {
            if (DebugLogEnabled) {
                Debug.Log("[Play Games Plugin] " + message);
            }
        }

        class LocalUser : ILocalUser {

            readonly PlayGamesPlatform platform;

            public LocalUser(PlayGamesPlatform platform) {
                this.platform = platform;
            }

            public void Authenticate(Action<bool> callback) {
                platform.signedIn = true;
                Log("Authenticate: signed in");
                callback(true);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi {

    public class PlayGamesClientConfiguration {

        public readonly bool SavedGamesEnabled;

        PlayGamesClientConfiguration(bool savedGamesEnabled) {
            SavedGamesEnabled = savedGamesEnabled;
        }

        public class Builder {

            bool savedGamesEnabled;

            public Builder EnableSavedGames() {
                savedGamesEnabled = true;
                return this;
            }

            public PlayGamesClientConfiguration Build() {
                return new PlayGamesClientConfiguration(savedGamesEnabled);
            }
        }
    }
}

// Nothing in GooglePlayGames.BasicApi.SavedGame is used.
namespace GooglePlayGames.BasicApi.SavedGame {
}
