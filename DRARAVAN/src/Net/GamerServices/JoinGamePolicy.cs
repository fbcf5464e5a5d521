namespace DRARAVAN.Net.GamerServices
{
    /// <summary>
    /// Whether players may join a session.
    /// </summary>
    public enum JoinGamePolicy
    {
        Open,
        Closed
    }
}
