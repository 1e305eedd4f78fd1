/// <summary>
/// Holds constant identifiers for achievements and leaderboards. Several values equal constants in
/// TDMBGPS and ThreeDimensionMazeSettings that have other names.
/// </summary>
public static class Maze
{
    public const string achievement_finish_1115 = "CgkIrpmu_ooPEAIQAw";

    public const string leaderboard_console_time_levels__stage_4 = "CgkIrpmu_ooPEAIQBQ";

    public const string achievement_finish_15 = "CgkIrpmu_ooPEAIQAQ";

    public const string achievement_finish_610 = "CgkIrpmu_ooPEAIQAg";

    public const string leaderboard_tilt_time_levels__stage_6 = "CgkIrpmu_ooPEAIQBg";

    public const string leaderboard_joystick_time_levels__stage_2 = "CgkIrpmu_ooPEAIQBA";
}
