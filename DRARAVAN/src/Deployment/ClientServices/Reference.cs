/*
 * Defines the remote client-services contract and a client proxy whose methods each pass their
 * arguments unchanged to a WCF channel. ClientBase builds that channel from the binding and
 * endpoint given to the constructor. A caller calls a method on DRARAVANClientServicesClient,
 * which calls the same operation on base.Channel and returns the server's reply, including any out
 * values. The operations cover server time, licence checks by password or Facebook token, crash
 * reports, add-ons, terms-of-service acceptance, and the network session lifecycle. The Guid that
 * CreateNetworkSession returns is the key the later session calls take. This assembly attribute
 * ties the data-contract XML namespace to the CLR namespace, so data types declared there
 * serialize under that XML namespace.
 */
[assembly: global::System.Runtime.Serialization.ContractNamespaceAttribute("http://schemas.datacontract.org/2004/07/NORSANEX.Deployment.ClientServices", ClrNamespace="DRARAVAN.Deployment.ClientServices")]

namespace DRARAVAN.Deployment.ClientServices {
    
    /// <summary>
    /// ConfigurationName is the contract name that endpoint entries in an application config file
    /// must use. The Action and ReplyAction strings on each operation are the SOAP action headers
    /// the server dispatches on, so they must match the server exactly.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="IDNAClientServices")]
    public interface IDNAClientServices {
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetServerTime", ReplyAction="http://tempuri.org/IDNAClientServices/GetServerTimeResponse")]
        System.DateTime GetServerTime();
        
        /// <summary>
        /// The reason out value is not sent to the server. It is filled from the reply message, and
        /// the bool result carries the verdict.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ValidateLicense", ReplyAction="http://tempuri.org/IDNAClientServices/ValidateLicenseResponse")]
        bool ValidateLicense(out string reason, System.Guid productGUID, string userName, string password, byte[] machineID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetLauncherPage", ReplyAction="http://tempuri.org/IDNAClientServices/GetLauncherPageResponse")]
        string GetLauncherPage(System.Guid productID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetProductTitle", ReplyAction="http://tempuri.org/IDNAClientServices/GetProductTitleResponse")]
        string GetProductTitle(System.Guid productID);
        
        /// <summary>
        /// OnlineIssueReporter passes the time since program start in seconds as timeSinceStart,
        /// and the version as Version.ToString().
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ReportCrash", ReplyAction="http://tempuri.org/IDNAClientServices/ReportCrashResponse")]
        string ReportCrash(string userName, string password, System.Guid productGUID, byte[] machineIDByteArray, string machineInfo, string crashMessage, string callstack, float timeSinceStart, string version);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/RegisterFacebook", ReplyAction="http://tempuri.org/IDNAClientServices/RegisterFacebookResponse")]
        bool RegisterFacebook(out string reason, string facebookID, string accessToken, string email, string userName, string password);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebook", ReplyAction="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebookResponse")]
        bool ValidateLicenseFacebook(out string reason, System.Guid productGUID, string facebookID, string accessToken, byte[] machineID);
        
        /// <summary>
        /// Same request as ValidateLicenseFacebook, but the reply also carries a username out value
        /// alongside reason.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebook2", ReplyAction="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebook2Response")]
        bool ValidateLicenseFacebook2(out string username, out string reason, System.Guid productGUID, string facebookID, string accessToken, byte[] machineID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOnsFaceBook", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnsFaceBookResponse")]
        AddOn[] GetAddOnsFaceBook(string facebookID, string accessToken, System.Guid productGUID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOns", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnsResponse")]
        AddOn[] GetAddOns(string userName, string password, System.Guid productGUID);
        
        /// <summary>
        /// The nullable return lets the reply carry no value at all, so callers must check HasValue
        /// before reading it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOnFaceBook", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnFaceBookResponse")]
        int? GetAddOnFaceBook(string facebookID, string accessToken, System.Guid addOnGUID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOn", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnResponse")]
        int? GetAddOn(string userName, string password, System.Guid addOnGUID);
        
        /// <summary>
        /// Void operations without IsOneWay are still request-reply, so this call blocks until the
        /// server answers or the binding's timeout runs out.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/AcceptTermsOfServiceFacebook", ReplyAction="http://tempuri.org/IDNAClientServices/AcceptTermsOfServiceFacebookResponse")]
        void AcceptTermsOfServiceFacebook(string facebookID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/AcceptTermsOfService", ReplyAction="http://tempuri.org/IDNAClientServices/AcceptTermsOfServiceResponse")]
        void AcceptTermsOfService(string userName, string password);
        
        /// <summary>
        /// Host credentials go with every call that changes a session. The returned Guid identifies
        /// the session in SetNetworkSessionInfo, ReportSessionAlive, the player calls and
        /// CloseNetworkSession.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/CreateNetworkSession", ReplyAction="http://tempuri.org/IDNAClientServices/CreateNetworkSessionResponse")]
        System.Guid CreateNetworkSession(string hostName, string hostPassword, NetworkSessionInfo sessionInfo);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/SetNetworkSessionInfo", ReplyAction="http://tempuri.org/IDNAClientServices/SetNetworkSessionInfoResponse")]
        void SetNetworkSessionInfo(string hostName, string hostPassword, NetworkSessionInfo info);
        
        /// <summary>
        /// Unlike the calls that change a session, this read takes only the session Guid and no
        /// credentials.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetNetworkSessionInfo", ReplyAction="http://tempuri.org/IDNAClientServices/GetNetworkSessionInfoResponse")]
        NetworkSessionInfo GetNetworkSessionInfo(System.Guid networkSessionID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ReportSessionAlive", ReplyAction="http://tempuri.org/IDNAClientServices/ReportSessionAliveResponse")]
        void ReportSessionAlive(string hostName, string hostPassword, System.Guid networkSessionID);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/PlayerJoinedSession", ReplyAction="http://tempuri.org/IDNAClientServices/PlayerJoinedSessionResponse")]
        void PlayerJoinedSession(string hostName, string hostPassword, System.Guid networkSessionID, string playerName);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/PlayerLeftSession", ReplyAction="http://tempuri.org/IDNAClientServices/PlayerLeftSessionResponse")]
        void PlayerLeftSession(string hostName, string hostPassword, System.Guid networkSessionID, string playerName);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/CloseNetworkSession", ReplyAction="http://tempuri.org/IDNAClientServices/CloseNetworkSessionResponse")]
        void CloseNetworkSession(string hostName, string hostPassword, System.Guid networkSessionID);
        
        /// <summary>
        /// Filters such as open slots, product and version travel in queryInfo. Each
        /// NetworkSessionInfo in the reply is copied into a ClientSessionInfo by
        /// OnlineNetworkSessionServices.QueryClientInfo.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/QueryNetworkSessions", ReplyAction="http://tempuri.org/IDNAClientServices/QueryNetworkSessionsResponse")]
        NetworkSessionInfo[] QueryNetworkSessions(NetworkSessionQueryInfo queryInfo);
    }
    
    /// <summary>
    /// Joins the contract with IClientChannel, so a channel made from a ChannelFactory can be
    /// called as the service and also opened, closed or aborted.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IDNAClientServicesChannel : DRARAVAN.Deployment.ClientServices.IDNAClientServices, global::System.ServiceModel.IClientChannel {
    }
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these forwarding methods. ClientBase
    /// creates the channel when Channel is first used. After a communication failure the channel is
    /// faulted and rejects further calls until the client is aborted and replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DRARAVANClientServicesClient : global::System.ServiceModel.ClientBase<IDNAClientServices>, IDNAClientServices {
        
        /// <summary>
        /// Takes the endpoint from the application config, which needs exactly one endpoint for
        /// this contract.
        /// </summary>
        public DRARAVANClientServicesClient() {
        }
        
        /// <summary>
        /// endpointConfigurationName is the name attribute of an endpoint entry in the application
        /// config.
        /// </summary>
        public DRARAVANClientServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Binding settings come from the named config endpoint, while remoteAddress replaces the
        /// address stored there.
        /// </summary>
        public DRARAVANClientServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DRARAVANClientServicesClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Uses no config file at all. WebServiceClient.CreateWebServiceInstance calls this
        /// overload with a BasicHttpBinding in Transport mode, using the ClientServicesAddress
        /// setting as the address.
        /// </summary>
        public DRARAVANClientServicesClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Each member below forwards to base.Channel with the same arguments. Exceptions such as
        /// CommunicationException or TimeoutException reach the caller: OnlineIssueReporter catches
        /// them, while OnlineNetworkSessionServices lets them propagate.
        /// </summary>
        public System.DateTime GetServerTime() {
            return base.Channel.GetServerTime();
        }
        
        /// <summary>
        /// The out parameter is passed straight through, so reason is assigned only after the reply
        /// arrives. If the call throws, the caller never reads it.
        /// </summary>
        public bool ValidateLicense(out string reason, System.Guid productGUID, string userName, string password, byte[] machineID) {
            return base.Channel.ValidateLicense(out reason, productGUID, userName, password, machineID);
        }
        
        public string GetLauncherPage(System.Guid productID) {
            return base.Channel.GetLauncherPage(productID);
        }
        
        public string GetProductTitle(System.Guid productID) {
            return base.Channel.GetProductTitle(productID);
        }
        
        /// <summary>
        /// OnlineIssueReporter calls this on its own thread with a 256 KB stack and joins that
        /// thread. It ignores the returned string.
        /// </summary>
        public string ReportCrash(string userName, string password, System.Guid productGUID, byte[] machineIDByteArray, string machineInfo, string crashMessage, string callstack, float timeSinceStart, string version) {
            return base.Channel.ReportCrash(userName, password, productGUID, machineIDByteArray, machineInfo, crashMessage, callstack, timeSinceStart, version);
        }
        
        public bool RegisterFacebook(out string reason, string facebookID, string accessToken, string email, string userName, string password) {
            return base.Channel.RegisterFacebook(out reason, facebookID, accessToken, email, userName, password);
        }
        
        public bool ValidateLicenseFacebook(out string reason, System.Guid productGUID, string facebookID, string accessToken, byte[] machineID) {
            return base.Channel.ValidateLicenseFacebook(out reason, productGUID, facebookID, accessToken, machineID);
        }
        
        /// <summary>
        /// Both out values are filled from one reply, in the order the contract declares them.
        /// </summary>
        public bool ValidateLicenseFacebook2(out string username, out string reason, System.Guid productGUID, string facebookID, string accessToken, byte[] machineID) {
            return base.Channel.ValidateLicenseFacebook2(out username, out reason, productGUID, facebookID, accessToken, machineID);
        }
        
        public AddOn[] GetAddOnsFaceBook(string facebookID, string accessToken, System.Guid productGUID) {
            return base.Channel.GetAddOnsFaceBook(facebookID, accessToken, productGUID);
        }
        
        public AddOn[] GetAddOns(string userName, string password, System.Guid productGUID) {
            return base.Channel.GetAddOns(userName, password, productGUID);
        }
        
        /// <summary>
        /// The addOnGUID identifies a single add-on, while GetAddOnsFaceBook lists add-ons per
        /// product GUID.
        /// </summary>
        public int? GetAddOnFaceBook(string facebookID, string accessToken, System.Guid addOnGUID) {
            return base.Channel.GetAddOnFaceBook(facebookID, accessToken, addOnGUID);
        }
        
        public int? GetAddOn(string userName, string password, System.Guid addOnGUID) {
            return base.Channel.GetAddOn(userName, password, addOnGUID);
        }
        
        /// <summary>
        /// Takes only the Facebook ID, with no access token, unlike the other Facebook operations.
        /// </summary>
        public void AcceptTermsOfServiceFacebook(string facebookID) {
            base.Channel.AcceptTermsOfServiceFacebook(facebookID);
        }
        
        public void AcceptTermsOfService(string userName, string password) {
            base.Channel.AcceptTermsOfService(userName, password);
        }
        
        /// <summary>
        /// OnlineNetworkSessionServices fills sessionInfo with an eight-slot nullable property
        /// array and the product ID and version from its base class before calling this.
        /// </summary>
        public System.Guid CreateNetworkSession(string hostName, string hostPassword, NetworkSessionInfo sessionInfo) {
            return base.Channel.CreateNetworkSession(hostName, hostPassword, sessionInfo);
        }
        
        /// <summary>
        /// The session is identified by info.SessionGUID rather than by a separate argument, so
        /// that field must hold the Guid from CreateNetworkSession.
        /// </summary>
        public void SetNetworkSessionInfo(string hostName, string hostPassword, NetworkSessionInfo info) {
            base.Channel.SetNetworkSessionInfo(hostName, hostPassword, info);
        }
        
        public NetworkSessionInfo GetNetworkSessionInfo(System.Guid networkSessionID) {
            return base.Channel.GetNetworkSessionInfo(networkSessionID);
        }
        
        /// <summary>
        /// OnlineNetworkSessionServices documents this as a roughly once-a-minute call for each
        /// hosted session.
        /// </summary>
        public void ReportSessionAlive(string hostName, string hostPassword, System.Guid networkSessionID) {
            base.Channel.ReportSessionAlive(hostName, hostPassword, networkSessionID);
        }
        
        /// <summary>
        /// PlayerJoinedSession and PlayerLeftSession are separate calls, each naming one player.
        /// Per-session player bookkeeping depends on the server receiving both.
        /// </summary>
        public void PlayerJoinedSession(string hostName, string hostPassword, System.Guid networkSessionID, string playerName) {
            base.Channel.PlayerJoinedSession(hostName, hostPassword, networkSessionID, playerName);
        }
        
        public void PlayerLeftSession(string hostName, string hostPassword, System.Guid networkSessionID, string playerName) {
            base.Channel.PlayerLeftSession(hostName, hostPassword, networkSessionID, playerName);
        }
        
        public void CloseNetworkSession(string hostName, string hostPassword, System.Guid networkSessionID) {
            base.Channel.CloseNetworkSession(hostName, hostPassword, networkSessionID);
        }
        
        /// <summary>
        /// The reply array's length sets how many ClientSessionInfo entries QueryClientInfo builds.
        /// </summary>
        public NetworkSessionInfo[] QueryNetworkSessions(NetworkSessionQueryInfo queryInfo) {
            return base.Channel.QueryNetworkSessions(queryInfo);
        }
    }
}
