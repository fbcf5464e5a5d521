using System;
using System.Runtime.Serialization;

namespace DRARAVAN.Deployment.ClientServices
{
    /// <summary>
    /// A network session as the client services web service stores it.
    /// </summary>
    [DataContract]
    public class NetworkSessionInfo
    {
        [DataMember] public Guid SessionGUID { get; set; }
        [DataMember] public string SessionName { get; set; }
        [DataMember] public string HostName { get; set; }
        /// <summary>
        /// Address of the host: 4 bytes (IPv4) or 16 bytes (IPv6), or null when unknown.
        /// </summary>
        [DataMember] public byte[] IPAddress { get; set; }
        [DataMember] public int NetworkPort { get; set; }
        [DataMember] public int MaxPlayers { get; set; }
        [DataMember] public int CurrentPlayers { get; set; }
        [DataMember] public bool IsPublic { get; set; }
        [DataMember] public bool PasswordProtected { get; set; }
        [DataMember] public Guid ProductID { get; set; }
        [DataMember] public int Version { get; set; }
        [DataMember] public int?[] NetworkSessionProperties { get; set; }
        [DataMember] public DateTime DateCreated { get; set; }
    }
}
