using System;
using System.Runtime.Serialization;

namespace DRARAVAN.Deployment.ClientServices
{
    /// <summary>
    /// An add-on licensed to a user, as the client services web service returns it.
    /// </summary>
    [DataContract]
    public class AddOn
    {
        /// <summary>
        /// GUID of the add-on.
        /// </summary>
        [DataMember]
        public Guid GUID { get; set; }

        /// <summary>
        /// How many of the add-on the user holds.
        /// </summary>
        [DataMember]
        public int? Quantity { get; set; }
    }
}
