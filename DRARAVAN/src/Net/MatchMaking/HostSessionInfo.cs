using System;

namespace DRARAVAN.Net.MatchMaking
{
    /// <summary>
    /// A session hosted on this machine.
    /// </summary>
    public class HostSessionInfo
    {
        /// <summary>
        /// The server's key for the session.
        /// </summary>
        public Guid SessionID { get; set; }
        public string Name { get; set; }
        public bool IsPublic { get; set; }
        public bool PasswordProtected { get; set; }
        public NetworkSessionProperties SessionProperties { get; } = new NetworkSessionProperties();
    }
}
