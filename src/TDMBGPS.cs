/// <summary>
/// Holds constant identifier strings for achievements and leaderboards. SpendAchievements passes
/// the twelve purchase-related achievements (the time, key, ball and gold groups) to
/// ShowAchievementsSocial, which reports them through Social.ReportProgress, so changing a value
/// changes which achievement receives progress. Several values equal constants with other names:
/// achievement_finish_5 matches ThreeDimensionMazeSettings.achievement_finish_tutorial and
/// Maze.achievement_finish_15, achievement_finish_10 matches Maze.achievement_finish_610,
/// achievement_finish_15 matches Maze.achievement_finish_1115, and leaderboard_console_levels
/// matches Maze.leaderboard_console_time_levels__stage_4.
/// </summary>
public static class TDMBGPS
{
    public const string achievement_key_master = "CgkIrpmu_ooPEAIQGA";

    public const string achievement_buy_some_time = "CgkIrpmu_ooPEAIQGw";

    public const string achievement_finish_40 = "CgkIrpmu_ooPEAIQCw";

    public const string achievement_master = "CgkIrpmu_ooPEAIQIQ";

    public const string achievement_finish_45 = "CgkIrpmu_ooPEAIQDA";

    public const string leaderboard_console_levels = "CgkIrpmu_ooPEAIQBQ";

    public const string achievement_king = "CgkIrpmu_ooPEAIQFg";

    public const string achievement_finish_80 = "CgkIrpmu_ooPEAIQEw";

    public const string achievement_finish_10 = "CgkIrpmu_ooPEAIQAg";

    public const string achievement_locksmith = "CgkIrpmu_ooPEAIQHA";

    public const string achievement_finish_85 = "CgkIrpmu_ooPEAIQFA";

    public const string achievement_finish_15 = "CgkIrpmu_ooPEAIQAw";

    public const string achievement_countdown_breaker = "CgkIrpmu_ooPEAIQHg";

    public const string leaderboard_joystick_levels = "CgkIrpmu_ooPEAIQBA";

    public const string achievement_finish_50 = "CgkIrpmu_ooPEAIQDQ";

    public const string achievement_finish_55 = "CgkIrpmu_ooPEAIQDg";

    public const string achievement_finish_90 = "CgkIrpmu_ooPEAIQFQ";

    public const string achievement_finish_20 = "CgkIrpmu_ooPEAIQBw";

    public const string achievement_ruler_of_time = "CgkIrpmu_ooPEAIQFw";

    public const string achievement_no_lock = "CgkIrpmu_ooPEAIQHw";

    public const string achievement_all_balls = "CgkIrpmu_ooPEAIQGQ";

    public const string achievement_ball_bender = "CgkIrpmu_ooPEAIQHQ";

    public const string achievement_finish_60 = "CgkIrpmu_ooPEAIQDw";

    public const string leaderboard_tilt_levels = "CgkIrpmu_ooPEAIQBg";

    public const string achievement_finish_65 = "CgkIrpmu_ooPEAIQEA";

    public const string achievement_buisnessman = "CgkIrpmu_ooPEAIQGg";

    public const string achievement_finish_5 = "CgkIrpmu_ooPEAIQAQ";

    public const string achievement_finish_30 = "CgkIrpmu_ooPEAIQCQ";

    public const string achievement_collecter = "CgkIrpmu_ooPEAIQIA";

    public const string achievement_finish_35 = "CgkIrpmu_ooPEAIQCg";

    public const string achievement_finish_25 = "CgkIrpmu_ooPEAIQCA";

    public const string achievement_finish_70 = "CgkIrpmu_ooPEAIQEQ";

    public const string achievement_finish_75 = "CgkIrpmu_ooPEAIQEg";
}
