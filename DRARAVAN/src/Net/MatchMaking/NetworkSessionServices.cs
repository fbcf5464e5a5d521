using System;

namespace DRARAVAN.Net.MatchMaking
{
    /// <summary>
    /// Hosts, finds and follows the network sessions of one product and network version.
    /// </summary>
    public abstract class NetworkSessionServices
    {
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="productID">GUID of the product whose sessions are served.</param>
        /// <param name="networkVersion">Network version of the product; only sessions of the same version are found.</param>
        protected NetworkSessionServices(Guid productID, int networkVersion)
        {
            ProductID = productID;
            Version = networkVersion;
        }

        /// <summary>
        /// GUID of the product whose sessions are served.
        /// </summary>
        public Guid ProductID { get; private set; }

        /// <summary>
        /// Network version of the product.
        /// </summary>
        public int Version { get; private set; }

        public abstract HostSessionInfo CreateNetworkSession(CreateSessionInfo sessionInfo);
        public abstract void UpdateHostSession(HostSessionInfo hostInfo);
        public abstract void ReportSessionAlive(HostSessionInfo hostSession);
        public abstract void ReportClientJoined(HostSessionInfo hostSession, string userName);
        public abstract void ReportClientLeft(HostSessionInfo hostSession, string userName);
        public abstract void CloseNetworkSession(HostSessionInfo hostSession);
        public abstract ClientSessionInfo[] QueryClientInfo(QuerySessionInfo queryInfo);
        public abstract void UpdateClientInfo(ClientSessionInfo clientSession);
    }
}
