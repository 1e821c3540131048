// Plays Unity's part for GooglePlayConfig: takes a race's result, starts the script as the engine
// does, saves the milestones as the game does after a race, then presses the named menu buttons.
using System;
using System.Reflection;

if (args.Length < 3) {
    Console.WriteLine("usage: <record distance> <credits this race> <total credits> [menu|achievements|leaderboard ...]");
    return 1;
}
GameManager.RecordDistance = int.Parse(args[0]);
GameManager.CreditsThisRace = int.Parse(args[1]);
GameManager.TotalCredits = int.Parse(args[2]);

GooglePlayConfig config = new GooglePlayConfig();
// Start is private; Unity reaches it by its message call, as reflection does here.
typeof(GooglePlayConfig).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
config.SaveAchivement();

for (int i = 3; i < args.Length; i++) {
    switch (args[i]) {
        case "menu": config.OnShowGooglePlayMenu(); break;
        case "achievements": config.OnShowAchievementsUI(); break;
        case "leaderboard": config.OnShowLeaderboardUI(); break;
        default: Console.WriteLine("no such button: " + args[i]); break;
    }
}
return 0;
