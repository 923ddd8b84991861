/// <summary>
/// The game mode chosen on the title screen, read by the play scene.
/// </summary>
public static class GameModeValuables
{
    public static bool normalMode;
    public static bool rankingMode;
}
