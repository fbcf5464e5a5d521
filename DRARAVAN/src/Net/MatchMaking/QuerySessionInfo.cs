namespace DRARAVAN.Net.MatchMaking
{
    /// <summary>
    /// The sessions that a search looks for.
    /// </summary>
    public class QuerySessionInfo
    {
        public int MaxPlayers { get; set; }
        public int MinOpenSlots { get; set; }
        public int MaxOpenSlots { get; set; }
        /// <summary>
        /// Only sessions whose slots equal each slot set here are found.
        /// </summary>
        public NetworkSessionProperties SessionProperties { get; } = new NetworkSessionProperties();
    }
}
