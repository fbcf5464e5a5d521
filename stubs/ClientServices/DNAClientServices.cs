// Stand-in for the client services web service (see Program.cs): keeps its data in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DRARAVAN.Deployment.ClientServices;

namespace ClientServicesStandIn
{
    /// <summary>
    /// Does the work behind each call, and writes a line for each to standard output. As a licence
    /// server stand-in it licenses nothing.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    class DNAClientServices : IDNAClientServices
    {
        /// <summary>
        /// A hosted session with the password that created it and its last sign of life.
        /// </summary>
        class Session
        {
            public NetworkSessionInfo Info;
            public string HostPassword;
            public DateTime LastAlive;
        }

        private const string Refusal = "This stand-in licence server licenses nothing.";
        private readonly string[][] _products;
        private readonly TimeSpan _sessionTimeout;
        private readonly Dictionary<string, string> _facebookAccounts = new Dictionary<string, string>();
        private readonly HashSet<string> _termsAccepted = new HashSet<string>();
        private readonly HashSet<string> _termsAcceptedFacebook = new HashSet<string>();
        private readonly Dictionary<Guid, object[]> _crashReports = new Dictionary<Guid, object[]>();
        private readonly Dictionary<Guid, Session> _sessions = new Dictionary<Guid, Session>();

        /// <param name="products">Rows of product GUID, title and launcher page.</param>
        /// <param name="sessionTimeout">How long a session lives without a sign of life.</param>
        public DNAClientServices(string[][] products, TimeSpan sessionTimeout)
        {
            _products = products;
            _sessionTimeout = sessionTimeout;
        }

        private static void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.UtcNow.ToString("o") + " " + string.Format(format, args));
        }

        public DateTime GetServerTime()
        {
            Log("GetServerTime");
            return DateTime.UtcNow;
        }

        public bool ValidateLicense(out string reason, Guid productGUID, string userName, string password, byte[] machineID)
        {
            Log("ValidateLicense {0} for {1}: refused", productGUID, userName);
            reason = Refusal;
            return false;
        }

        public bool ValidateLicenseFacebook(out string reason, Guid productGUID, string facebookID, string accessToken, byte[] machineID)
        {
            string username;
            return ValidateLicenseFacebook2(out username, out reason, productGUID, facebookID, accessToken, machineID);
        }

        public bool ValidateLicenseFacebook2(out string username, out string reason, Guid productGUID, string facebookID, string accessToken, byte[] machineID)
        {
            Log("ValidateLicenseFacebook {0} for {1}: refused", productGUID, facebookID);
            _facebookAccounts.TryGetValue(facebookID ?? "", out username);
            reason = Refusal;
            return false;
        }

        public AddOn[] GetAddOns(string userName, string password, Guid productGUID)
        {
            Log("GetAddOns {0} for {1}: none", productGUID, userName);
            return new AddOn[0];
        }

        public AddOn[] GetAddOnsFaceBook(string facebookID, string accessToken, Guid productGUID)
        {
            return GetAddOns(facebookID, accessToken, productGUID);
        }

        public int? GetAddOn(string userName, string password, Guid addOnGUID)
        {
            Log("GetAddOn {0} for {1}: none", addOnGUID, userName);
            return null;
        }

        public int? GetAddOnFaceBook(string facebookID, string accessToken, Guid addOnGUID)
        {
            return GetAddOn(facebookID, accessToken, addOnGUID);
        }

        private string Product(Guid productID, int column)
        {
            string[] row = _products.FirstOrDefault(p => Guid.Parse(p[0]) == productID);
            Log("Product {0}: {1}", productID, row == null ? "unknown" : row[column]);
            return row == null ? null : row[column];
        }

        public string GetProductTitle(Guid productID)
        {
            return Product(productID, 1);
        }

        public string GetLauncherPage(Guid productID)
        {
            return Product(productID, 2);
        }

        public bool RegisterFacebook(out string reason, string facebookID, string accessToken, string email, string userName, string password)
        {
            if (new[] { facebookID, accessToken, email, userName, password }.Any(string.IsNullOrEmpty))
                reason = "Every field is needed.";
            else if (_facebookAccounts.ContainsKey(facebookID))
                reason = "This Facebook account is registered already.";
            else if (_facebookAccounts.ContainsValue(userName))
                reason = "This user name is taken.";
            else
            {
                _facebookAccounts.Add(facebookID, userName);
                reason = null;
            }
            Log("RegisterFacebook {0} as {1}: {2}", facebookID, userName, reason ?? "registered");
            return reason == null;
        }

        public void AcceptTermsOfService(string userName, string password)
        {
            Log("AcceptTermsOfService {0}", userName);
            _termsAccepted.Add(userName);
        }

        public void AcceptTermsOfServiceFacebook(string facebookID)
        {
            Log("AcceptTermsOfServiceFacebook {0}", facebookID);
            _termsAcceptedFacebook.Add(facebookID);
        }

        public string ReportCrash(string userName, string password, Guid productGUID, byte[] machineIDByteArray, string machineInfo, string crashMessage, string callstack, float timeSinceStart, string version)
        {
            Guid id = Guid.NewGuid();
            _crashReports.Add(id, new object[] { userName, password, productGUID, machineIDByteArray, machineInfo, crashMessage, callstack, timeSinceStart, version });
            Log("ReportCrash {0}: {1} {2} version {3} after {4} s on {5} ({6})\n{7}", id, productGUID, userName, version, timeSinceStart, new Guid(machineIDByteArray), machineInfo, crashMessage + "\n" + callstack);
            return id.ToString();
        }

        public Guid CreateNetworkSession(string hostName, string hostPassword, NetworkSessionInfo sessionInfo)
        {
            object endpoint;
            OperationContext.Current.IncomingMessageProperties.TryGetValue(RemoteEndpointMessageProperty.Name, out endpoint);
            sessionInfo.SessionGUID = Guid.NewGuid();
            sessionInfo.HostName = hostName;
            sessionInfo.IPAddress = endpoint == null ? null : IPAddress.Parse(((RemoteEndpointMessageProperty)endpoint).Address).GetAddressBytes();
            sessionInfo.DateCreated = DateTime.UtcNow;
            sessionInfo.CurrentPlayers = 1;
            _sessions.Add(sessionInfo.SessionGUID, new Session { Info = sessionInfo, HostPassword = hostPassword, LastAlive = DateTime.UtcNow });
            Log("CreateNetworkSession {0} '{1}' by {2}", sessionInfo.SessionGUID, sessionInfo.SessionName, hostName);
            return sessionInfo.SessionGUID;
        }

        /// <summary>
        /// Drops the sessions that gave no sign of life within the timeout.
        /// </summary>
        private void DropSilentSessions()
        {
            foreach (Session session in _sessions.Values.Where(s => DateTime.UtcNow - s.LastAlive > _sessionTimeout).ToList())
            {
                Log("Dropped silent session {0}", session.Info.SessionGUID);
                _sessions.Remove(session.Info.SessionGUID);
            }
        }

        /// <summary>
        /// The session, for its host alone; else a fault.
        /// </summary>
        private Session HostedSession(string call, string hostName, string hostPassword, Guid networkSessionID)
        {
            Log("{0} {1} by {2}", call, networkSessionID, hostName);
            DropSilentSessions();
            Session session;
            if (!_sessions.TryGetValue(networkSessionID, out session) || session.Info.HostName != hostName || session.HostPassword != hostPassword)
                throw new FaultException("No session " + networkSessionID + " is hosted by " + hostName + " with this password.");
            return session;
        }

        public void SetNetworkSessionInfo(string hostName, string hostPassword, NetworkSessionInfo info)
        {
            NetworkSessionInfo stored = HostedSession("SetNetworkSessionInfo", hostName, hostPassword, info.SessionGUID).Info;
            stored.SessionName = info.SessionName;
            stored.IsPublic = info.IsPublic;
            stored.PasswordProtected = info.PasswordProtected;
            stored.NetworkSessionProperties = info.NetworkSessionProperties;
        }

        public void ReportSessionAlive(string hostName, string hostPassword, Guid networkSessionID)
        {
            HostedSession("ReportSessionAlive", hostName, hostPassword, networkSessionID).LastAlive = DateTime.UtcNow;
        }

        public void PlayerJoinedSession(string hostName, string hostPassword, Guid networkSessionID, string playerName)
        {
            HostedSession("PlayerJoinedSession " + playerName, hostName, hostPassword, networkSessionID).Info.CurrentPlayers++;
        }

        public void PlayerLeftSession(string hostName, string hostPassword, Guid networkSessionID, string playerName)
        {
            HostedSession("PlayerLeftSession " + playerName, hostName, hostPassword, networkSessionID).Info.CurrentPlayers--;
        }

        public void CloseNetworkSession(string hostName, string hostPassword, Guid networkSessionID)
        {
            HostedSession("CloseNetworkSession", hostName, hostPassword, networkSessionID);
            _sessions.Remove(networkSessionID);
        }

        public NetworkSessionInfo GetNetworkSessionInfo(Guid networkSessionID)
        {
            Log("GetNetworkSessionInfo {0}", networkSessionID);
            DropSilentSessions();
            Session session;
            if (!_sessions.TryGetValue(networkSessionID, out session))
                throw new FaultException("No session " + networkSessionID + ".");
            return session.Info;
        }

        public NetworkSessionInfo[] QueryNetworkSessions(NetworkSessionQueryInfo queryInfo)
        {
            DropSilentSessions();
            NetworkSessionInfo[] found = _sessions.Values.Select(s => s.Info).Where(s =>
                s.ProductID == queryInfo.ProductID && s.Version == queryInfo.Version && s.MaxPlayers <= queryInfo.MaxPlayers
                && s.MaxPlayers - s.CurrentPlayers >= queryInfo.MinOpenSlots && s.MaxPlayers - s.CurrentPlayers <= queryInfo.MaxOpenSlots
                && queryInfo.NetworkSessionProperties.Select((p, i) => p == null || p == s.NetworkSessionProperties[i]).All(match => match)).ToArray();
            Log("QueryNetworkSessions {0} version {1}: {2} found", queryInfo.ProductID, queryInfo.Version, found.Length);
            return found;
        }
    }
}
