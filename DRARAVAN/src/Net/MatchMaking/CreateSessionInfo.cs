namespace DRARAVAN.Net.MatchMaking
{
    /// <summary>
    /// The session that a host asks to create.
    /// </summary>
    public class CreateSessionInfo
    {
        public string Name { get; set; }
        public int MaxPlayers { get; set; }
        public int NetworkPort { get; set; }
        public bool IsPublic { get; set; }
        public bool PasswordProtected { get; set; }
        public NetworkSessionProperties SessionProperties { get; } = new NetworkSessionProperties();
    }
}
