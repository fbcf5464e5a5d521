using System;
using System.Runtime.Serialization;

namespace DRARAVAN.Deployment.ClientServices
{
    /// <summary>
    /// What a search for network sessions asks of the client services web service.
    /// </summary>
    [DataContract]
    public class NetworkSessionQueryInfo
    {
        [DataMember] public Guid ProductID { get; set; }
        [DataMember] public int Version { get; set; }
        [DataMember] public int MaxPlayers { get; set; }
        [DataMember] public int MinOpenSlots { get; set; }
        [DataMember] public int MaxOpenSlots { get; set; }
        /// <summary>
        /// Eight slots; a null slot matches any value.
        /// </summary>
        [DataMember] public int?[] NetworkSessionProperties { get; set; }
    }
}
