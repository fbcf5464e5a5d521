/// <summary>
/// Holds the prompt that asks the player to type a command and press Enter.
/// </summary>
public static class UiText
{
    public static string HelpTypePress = "Type a command and press Enter";
}
