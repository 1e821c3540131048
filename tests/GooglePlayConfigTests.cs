/*
 * Tests GooglePlayConfig by reading what it leaves behind: the active social platform, the
 * PlayerPrefs flags and the text written to the console. Started sets one race's results and runs
 * the private Start by reflection. Each test then may save, sign in through Social.localUser, and
 * call the reports or the buttons. Log swaps Console.Out for a StringWriter around one call, so
 * the assertions match only the Debug.Log and sound lines that call produced.
 */
using System;
using System.IO;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives GooglePlayConfig as the game does: Start first, then the race's save and the buttons.
/// PlayerPrefs live as long as the test run, so every test saves the same race.
/// </summary>
public class GooglePlayConfigTests {

    /// <summary>
    /// The achievements the saved race reaches. The stub lists unlocked IDs in the order they were
    /// reported, and a test compares the whole joined list, so this order has to match the order in
    /// which ReportAchivements reports them.
    /// </summary>
    static readonly string[] RaceAchievements = {
        GPGSIds.achievement_race_credits_2500, GPGSIds.achievement_race_credits_5000,
        GPGSIds.achievement_race_credits_7500, GPGSIds.achievement_race_credits_10000,
        GPGSIds.achievement_total_credits_10000, GPGSIds.achievement_total_credits_25000,
        GPGSIds.achievement_race_distance_5000, GPGSIds.achievement_race_distance_7500,
    };

    /// <summary>
    /// Sets a race of 9999 distance, 12000 credits this race and 30000 total credits, then invokes
    /// Start. Saving is left to each test, so a test can check what happens without a save.
    /// </summary>
    static GooglePlayConfig Started() {
        GameManager.RecordDistance = 9999;
        GameManager.CreditsThisRace = 12000;
        GameManager.TotalCredits = 30000;
        GooglePlayConfig config = new GooglePlayConfig();
        typeof(GooglePlayConfig).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
        return config;
    }

    /// <summary>
    /// The finally block restores the previous writer even when the action throws, so a failing
    /// call cannot leave later output captured.
    /// </summary>
    static string Log(Action action) {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try {
            action();
        } finally {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    [Fact]
    public void StartActivatesThePlatformWithSavedGamesAndNoDebugLog() {
        // The log is turned on first, so the later assertion that it is off shows that Start
        // turned it off.
        PlayGamesPlatform.DebugLogEnabled = true;
        Started();

        PlayGamesPlatform platform = Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(platform.Configuration.SavedGamesEnabled);
        Assert.False(PlayGamesPlatform.DebugLogEnabled);
    }

    [Fact]
    public void SaveAchivementSetsTheFlagsOfEachMilestoneReached() {
        Started().SaveAchivement();

        // 9999, 12000 and 30000 reach these flags, so each reads as 1.
        foreach (string key in new[] { "Credits_2500", "Credits_5000", "Credits_7500", "Credits_10000",
                "TotalCredits_10000", "TotalCredits_25000", "RecordDistance_5000", "RecordDistance_7500" }) {
            Assert.Equal(1, PlayerPrefs.GetInt(key));
        }
        // The next milestone of each kind is never set, so it reads as 0.
        foreach (string key in new[] { "Credits_15000", "TotalCredits_50000", "RecordDistance_10000" }) {
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void ReportLeaderRankPostsEveryMilestoneUpToTheRecord() {
        GooglePlayConfig config = Started();
        // The player signs in first because the stub keeps scores only for a signed-in player.
        Social.localUser.Authenticate(success => { });

        string log = Log(() => { config.ReportLeaderRank(); Social.ShowLeaderboardUI(); });
        Assert.Contains("successfully reported distance 2500 to leaderboard", log);
        Assert.Contains("successfully reported distance 5000 to leaderboard", log);
        Assert.DoesNotContain("distance 10000", log);
        Assert.Contains("Leaderboard screen: leaderboard_top_long_distance_km 7500", log);

        // With a record of 2499, the whole captured log is just an empty leaderboard screen. So
        // nothing was reported, and the 7500 from the first run does not remain.
        config = Started();
        Social.localUser.Authenticate(success => { });
        GameManager.RecordDistance = 2499;
        log = Log(() => { config.ReportLeaderRank(); Social.ShowLeaderboardUI(); });
        Assert.Equal("Leaderboard screen: " + Environment.NewLine, log);
    }

    [Fact]
    public void ReportAchivementsUnlocksOnlyTheStoredFlags() {
        GooglePlayConfig config = Started();
        config.SaveAchivement();
        // The stub unlocks an achievement only on progress of 100 or more, so the exact screen
        // list shows that only the flagged milestones were reported that way.
        Social.localUser.Authenticate(success => { });

        string log = Log(() => { config.ReportAchivements(); Social.ShowAchievementsUI(); });
        Assert.EndsWith("Achievements screen: " + string.Join(", ", RaceAchievements) + Environment.NewLine, log);
    }

    [Fact]
    public void GooglePlayMenuSignsInThenReportsSucceed() {
        GooglePlayConfig config = Started();
        config.SaveAchivement();

        string log = Log(config.OnShowGooglePlayMenu);
        Assert.StartsWith("Sound: ButtonPress" + Environment.NewLine + "Successfully authenticated user!", log);
        Assert.Contains("successfully achievement Record Distance 7500 reported", log);
        Assert.Contains("successfully reported distance 7500 to leaderboard", log);
        Assert.DoesNotContain("wrong", log);
    }

    [Fact]
    public void ButtonsBeforeSignInLogTheFailuresAndUnlockNothing() {
        GooglePlayConfig config = Started();
        config.SaveAchivement();

        // Without sign-in, the stub answers every report with false. The button logs each report
        // as a failure, and the screen opens empty.
        string log = Log(config.OnShowAchievementsUI);
        Assert.StartsWith("Sound: ButtonPress", log);
        Assert.Contains("Something... wrong on report achievement Credits 2500", log);
        Assert.EndsWith("Achievements screen: " + Environment.NewLine, log);

        log = Log(config.OnShowLeaderboardUI);
        Assert.StartsWith("Sound: ButtonPress", log);
        Assert.Contains("Something... wrong on report distance 7500 to leaderboard", log);
        Assert.EndsWith("Leaderboard screen: " + Environment.NewLine, log);
    }
}
