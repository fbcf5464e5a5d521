namespace DRARAVAN.Input
{
    /// <summary>
    /// The controller of the player whose input a screen handles.
    /// </summary>
    public class GameController
    {
    }
}
