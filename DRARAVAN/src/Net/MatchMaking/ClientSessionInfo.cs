using System;
using System.Net;
using DRARAVAN.Net.GamerServices;

namespace DRARAVAN.Net.MatchMaking
{
    /// <summary>
    /// A session hosted elsewhere, as a player who may join it sees it.
    /// </summary>
    public class ClientSessionInfo
    {
        public Guid SessionID { get; set; }
        public string Name { get; set; }
        public string HostUserName { get; set; }
        /// <summary>
        /// Address of the host, or null when the server doesn't know it.
        /// </summary>
        public IPAddress IPAddress { get; set; }
        public int NetworkPort { get; set; }
        public int MaxPlayers { get; set; }
        public int CurrentPlayers { get; set; }
        public bool IsPublic { get; set; }
        public bool PasswordProtected { get; set; }
        public JoinGamePolicy JoinGamePolicy { get; set; }
        public NetworkSessionProperties SessionProperties { get; } = new NetworkSessionProperties();
        public DateTime DateCreated { get; set; }
    }
}
