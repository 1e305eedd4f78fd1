/// <summary>
/// Holds one achievement identifier, equal in value to Maze.achievement_finish_15 and
/// TDMBGPS.achievement_finish_5.
/// </summary>
public static class ThreeDimensionMazeSettings
{
    public const string achievement_finish_tutorial = "CgkIrpmu_ooPEAIQAQ";
}
