// Placeholder IDs: the real ones come from the game's Play Console resources, which this project
// lacks, so each value is the constant's own name.
public static class GPGSIds {

    /// <summary>
    /// The stub platform compares these IDs as plain strings, in its unlocked list and its score
    /// table, so each constant must differ from every other or two milestones would count as one.
    /// With 12000 credits in one race, as the tests save, the 2500 to 10000 credit milestones are
    /// reached and 15000 is not.
    /// </summary>
    public const string achievement_race_credits_2500 = "achievement_race_credits_2500";
    public const string achievement_race_credits_5000 = "achievement_race_credits_5000";
    public const string achievement_race_credits_7500 = "achievement_race_credits_7500";
    public const string achievement_race_credits_10000 = "achievement_race_credits_10000";
    public const string achievement_race_credits_15000 = "achievement_race_credits_15000";
    /// <summary>
    /// With a record of 9999, only the 5000 and 7500 distance milestones are reached.
    /// </summary>
    public const string achievement_race_distance_5000 = "achievement_race_distance_5000";
    public const string achievement_race_distance_7500 = "achievement_race_distance_7500";
    public const string achievement_race_distance_10000 = "achievement_race_distance_10000";
    public const string achievement_race_distance_12500 = "achievement_race_distance_12500";
    public const string achievement_race_distance_15000 = "achievement_race_distance_15000";
    public const string achievement_race_distance_17500 = "achievement_race_distance_17500";
    public const string achievement_race_distance_20000 = "achievement_race_distance_20000";
    public const string achievement_race_distance_30000 = "achievement_race_distance_30000";
    public const string achievement_race_distance_40000 = "achievement_race_distance_40000";
    public const string achievement_race_distance_50000 = "achievement_race_distance_50000";
    /// <summary>
    /// With a total of 30000, the 10000 and 25000 milestones are reached and 50000 is not.
    /// </summary>
    public const string achievement_total_credits_10000 = "achievement_total_credits_10000";
    public const string achievement_total_credits_25000 = "achievement_total_credits_25000";
    public const string achievement_total_credits_50000 = "achievement_total_credits_50000";
    public const string achievement_total_credits_75000 = "achievement_total_credits_75000";
    public const string achievement_total_credits_100000 = "achievement_total_credits_100000";
    /// <summary>
    /// The stub keeps the highest score reported for each board, so reporting 2500, 5000 and 7500
    /// shows 7500 on the leaderboard screen.
    /// </summary>
    public const string leaderboard_top_long_distance_km = "leaderboard_top_long_distance_km";
}
