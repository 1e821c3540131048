// Stand-in for the Unity engine, the host that runs the game's scripts. It is not rebuilt here:
// it holds only the members that the project's code calls, enough for that code to run outside
// Unity, with the log going to the console and preferences kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

    public class Object {

        public string name { get; set; }

        // There are no scenes to load in the stand-in, so every object already outlives them.
        public static void DontDestroyOnLoad(Object target) {
        }
    }

    public class MonoBehaviour : Object {

        public static void print(object message) {
            Debug.Log(message);
        }
    }

    public static class Debug {

        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs {

        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) {
            ints[key] = value;
        }

        // A key never set reads as 0.
        public static int GetInt(string key) {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }
    }

    /// <summary>
    /// Hands every call on to the active social platform, which a plugin sets.
    /// </summary>
    public static class Social {

        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser {
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback) {
            Active.ReportScore(score, board, callback);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ShowAchievementsUI() {
            Active.ShowAchievementsUI();
        }

        public static void ShowLeaderboardUI() {
            Active.ShowLeaderboardUI();
        }
    }

    public struct Vector3 {

        public static readonly Vector3 zero = new Vector3();
    }

    public class AudioClip : Object {
    }

    public static class Resources {

        // No assets ship with the stand-in: every path loads as a blank placeholder of that name.
        public static T Load<T>(string path) where T : Object, new() {
            return new T { name = path };
        }
    }

    public class AudioSource : MonoBehaviour {

        // There is no audio device here, so playing a clip writes its name to the log.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
            Debug.Log("Sound: " + clip.name);
        }
    }
}

namespace UnityEngine.SocialPlatforms {

    public interface ISocialPlatform {

        ILocalUser localUser { get; }

        void ReportScore(long score, string board, Action<bool> callback);

        void ReportProgress(string achievementID, double progress, Action<bool> callback);

        void ShowAchievementsUI();

        void ShowLeaderboardUI();
    }

    public interface ILocalUser {

        void Authenticate(Action<bool> callback);
    }
}

// Nothing in UnityEngine.UI is used.
namespace UnityEngine.UI {
}
