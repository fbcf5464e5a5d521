namespace DRARAVAN.Deployment.ClientServices {
    using System.CodeDom.Compiler;
    using System.ServiceModel;


    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="Deployment.ClientServices.IDNAClientServices")]
    public interface IDNAClientServices {
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetServerTime", ReplyAction="http://tempuri.org/IDNAClientServices/GetServerTimeResponse")]
        System.DateTime GetServerTime();
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ValidateLicense", ReplyAction="http://tempuri.org/IDNAClientServices/ValidateLicenseResponse")]
        bool ValidateLicense(out string reason, System.Guid productGUID, string userName, string password, byte[] machineID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetLauncherPage", ReplyAction="http://tempuri.org/IDNAClientServices/GetLauncherPageResponse")]
        string GetLauncherPage(System.Guid productID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetProductTitle", ReplyAction="http://tempuri.org/IDNAClientServices/GetProductTitleResponse")]
        string GetProductTitle(System.Guid productID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ReportCrash", ReplyAction="http://tempuri.org/IDNAClientServices/ReportCrashResponse")]
        string ReportCrash(string userName, string password, System.Guid productGUID, byte[] machineIDByteArray, string machineInfo, string crashMessage, string callstack, float timeSinceStart, string version);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/RegisterFacebook", ReplyAction="http://tempuri.org/IDNAClientServices/RegisterFacebookResponse")]
        bool RegisterFacebook(out string reason, string facebookID, string accessToken, string email, string userName, string password);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebook", ReplyAction="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebookResponse")]
        bool ValidateLicenseFacebook(out string reason, System.Guid productGUID, string facebookID, string accessToken, byte[] machineID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebook2", ReplyAction="http://tempuri.org/IDNAClientServices/ValidateLicenseFacebook2Response")]
        bool ValidateLicenseFacebook2(out string username, out string reason, System.Guid productGUID, string facebookID, string accessToken, byte[] machineID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOnsFaceBook", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnsFaceBookResponse")]
        AddOn[] GetAddOnsFaceBook(string facebookID, string accessToken, System.Guid productGUID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOns", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnsResponse")]
        AddOn[] GetAddOns(string userName, string password, System.Guid productGUID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOnFaceBook", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnFaceBookResponse")]
        int? GetAddOnFaceBook(string facebookID, string accessToken, System.Guid addOnGUID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetAddOn", ReplyAction="http://tempuri.org/IDNAClientServices/GetAddOnResponse")]
        int? GetAddOn(string userName, string password, System.Guid addOnGUID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/AcceptTermsOfServiceFacebook", ReplyAction="http://tempuri.org/IDNAClientServices/AcceptTermsOfServiceFacebookResponse")]
        void AcceptTermsOfServiceFacebook(string facebookID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/AcceptTermsOfService", ReplyAction="http://tempuri.org/IDNAClientServices/AcceptTermsOfServiceResponse")]
        void AcceptTermsOfService(string userName, string password);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/CreateNetworkSession", ReplyAction="http://tempuri.org/IDNAClientServices/CreateNetworkSessionResponse")]
        System.Guid CreateNetworkSession(string hostName, string hostPassword, NetworkSessionInfo sessionInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/SetNetworkSessionInfo", ReplyAction="http://tempuri.org/IDNAClientServices/SetNetworkSessionInfoResponse")]
        void SetNetworkSessionInfo(string hostName, string hostPassword, NetworkSessionInfo info);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/GetNetworkSessionInfo", ReplyAction="http://tempuri.org/IDNAClientServices/GetNetworkSessionInfoResponse")]
        NetworkSessionInfo GetNetworkSessionInfo(System.Guid networkSessionID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/ReportSessionAlive", ReplyAction="http://tempuri.org/IDNAClientServices/ReportSessionAliveResponse")]
        void ReportSessionAlive(string hostName, string hostPassword, System.Guid networkSessionID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/PlayerJoinedSession", ReplyAction="http://tempuri.org/IDNAClientServices/PlayerJoinedSessionResponse")]
        void PlayerJoinedSession(string hostName, string hostPassword, System.Guid networkSessionID, string playerName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/PlayerLeftSession", ReplyAction="http://tempuri.org/IDNAClientServices/PlayerLeftSessionResponse")]
        void PlayerLeftSession(string hostName, string hostPassword, System.Guid networkSessionID, string playerName);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/CloseNetworkSession", ReplyAction="http://tempuri.org/IDNAClientServices/CloseNetworkSessionResponse")]
        void CloseNetworkSession(string hostName, string hostPassword, System.Guid networkSessionID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDNAClientServices/QueryNetworkSessions", ReplyAction="http://tempuri.org/IDNAClientServices/QueryNetworkSessionsResponse")]
        NetworkSessionInfo[] QueryNetworkSessions(NetworkSessionQueryInfo queryInfo);
    }
}
