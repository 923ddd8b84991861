/// <summary>
/// The option values shared by the title scene's handlers.
/// </summary>
public static class OptionValuables
{
    public static bool vibration;
    public static int savedVibration;
}
