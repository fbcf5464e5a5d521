using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using DRARAVAN.Net.GamerServices;
using ClientServices=DRARAVAN.Deployment.ClientServices;
using DRARAVAN.Distribution;

namespace DRARAVAN.Net.MatchMaking
{
    /// <summary>
    /// An implementation of sessions services that is backed by the client services web service.
    /// </summary>
    public class OnlineNetworkSessionServices : NetworkSessionServices
    {
        /// <summary>
        /// Backed web service client.
        /// </summary>
        private ClientServices.DRARAVANClientServicesClient clientServices = WebServiceClient.CreateWebServiceInstance();
        /// <summary>
        /// Saved username used for authenticying.
        /// </summary>
        private string _userName;
        /// <summary>
        /// Saved Password used for authenticating.
        /// </summary>
        private string _password;

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="userName">Username that will be used for authenticating calls to the web service.</param>
        /// <param name="password">Password that will be used for authenticating calls to the web service.</param>
        /// <param name="productID">GUID of the product that we are reporing situations for.</param>
        /// <param name="networkVersion">int version that is producted by a GameInfo object</param>
        public OnlineNetworkSessionServices(string userName,string password,Guid productID,int networkVersion) : base(productID,networkVersion)
        {
            // The same credentials go with every host call: create, update, close, keep-alive,
            // join and leave.
            _userName=userName;
            _password=password;
        }

        /// <summary>
        /// Report that a session is still alive.  This should be called about once a minute.
        /// </summary>
        /// <param name="hostSession">HostSessionInfo containing data about a session on the local machine.</param>
        public override void ReportSessionAlive(HostSessionInfo hostSession)
        {
            clientServices.ReportSessionAlive(_userName,_password,hostSession.SessionID);
        }

        /// <summary>
        /// Create a new session using the web service.
        /// </summary>
        /// <param name="sessionInfo">Information about the session we wish to create.</param>
        /// <returns>HostSessionInfo that contain information used to query information about the session, like for instance the SessionID.</returns>
        public override HostSessionInfo CreateNetworkSession(CreateSessionInfo sessionInfo)
        {
            ClientServices.NetworkSessionInfo info=new ClientServices.NetworkSessionInfo();
            info.MaxPlayers=sessionInfo.MaxPlayers;
            info.NetworkPort=sessionInfo.NetworkPort;
            info.SessionName=sessionInfo.Name;
            info.PasswordProtected=sessionInfo.PasswordProtected;
            info.IsPublic=sessionInfo.IsPublic;
            info.ProductID=ProductID;
            info.Version=Version;
            // Always eight slots. Properties are copied from slot 0 and unused slots stay null, so
            // no more than eight may be set.
            info.NetworkSessionProperties=new int?[8];
            sessionInfo.SessionProperties.CopyTo(info.NetworkSessionProperties,0);

            // The server assigns and returns only the session GUID. Every other field of the
            // returned HostSessionInfo comes from the local request.
            Guid sessionGUID=clientServices.CreateNetworkSession(_userName,_password,info);

            HostSessionInfo retval=new HostSessionInfo();
            retval.SessionID=sessionGUID;
            retval.IsPublic=sessionInfo.IsPublic;
            retval.Name=sessionInfo.Name;
            sessionInfo.SessionProperties.CopyTo(retval.SessionProperties);
            retval.PasswordProtected=sessionInfo.PasswordProtected;
            return retval;
        }

        /// <summary>
        /// Close a previously created session.
        /// </summary>
        /// <param name="hostSession"></param>
        public override void CloseNetworkSession(HostSessionInfo hostSession)
        {
            clientServices.CloseNetworkSession(_userName,_password,hostSession.SessionID);
        }

        /// <summary>
        /// Update the host session info on the web service.
        /// </summary>
        /// <param name="hostInfo">HostSessionInfo containing new information to be stored for this session.</param>
        public override void UpdateHostSession(HostSessionInfo hostInfo)
        {
            // MaxPlayers and NetworkPort are not set here, so the update sends their default
            // values.
            ClientServices.NetworkSessionInfo info=new ClientServices.NetworkSessionInfo();
            info.SessionName=hostInfo.Name;
            info.PasswordProtected=hostInfo.PasswordProtected;
            info.IsPublic=hostInfo.IsPublic;
            info.ProductID=ProductID;
            info.Version=Version;
            info.NetworkSessionProperties=new int?[8];
            // SessionGUID selects the session to update. On create it is left unset because the
            // server supplies it.
            info.SessionGUID=hostInfo.SessionID;
            hostInfo.SessionProperties.CopyTo(info.NetworkSessionProperties,0);

            clientServices.SetNetworkSessionInfo(_userName,_password,info);
        }

        /// <summary>
        /// Update the information in a ClientSessionInfo with information from the network session.
        /// </summary>
        /// <param name="clientSession">ClientSessionInfo containing session information to update.</param>
        public override void UpdateClientInfo(ClientSessionInfo clientSession)
        {
            // Lookups carry no credentials; only the session ID identifies the session.
            ClientServices.NetworkSessionInfo info=clientServices.GetNetworkSessionInfo(clientSession.SessionID);
            clientSession.CurrentPlayers=info.CurrentPlayers;
            clientSession.HostUserName=info.HostName;
            if(info.IPAddress!=null)
            {
                // The address bytes must be 4 long (IPv4) or 16 long (IPv6), otherwise the
                // IPAddress constructor throws.
                clientSession.IPAddress=new IPAddress(info.IPAddress);
            }
            else
            {
                clientSession.IPAddress=null;
            }
            clientSession.IsPublic=info.IsPublic;
            // Only IsPublic decides the policy: public gives Open, anything else gives Closed.
            // PasswordProtected does not change it.
            clientSession.JoinGamePolicy=info.IsPublic ? JoinGamePolicy.Open : JoinGamePolicy.Closed;
            clientSession.MaxPlayers=info.MaxPlayers;
            clientSession.Name=info.SessionName;
            clientSession.NetworkPort=info.NetworkPort;
            clientSession.PasswordProtected=info.PasswordProtected;
            clientSession.SessionProperties.Set(info.NetworkSessionProperties);
            clientSession.DateCreated=info.DateCreated;
        }

        /// <summary>
        /// Report that a player has joined a session.
        /// </summary>
        /// <param name="hostSession">HostSessionInfo of the session where the player has joined.</param>
        /// <param name="userName">Username of the player that joined.</param>
        public override void ReportClientJoined(HostSessionInfo hostSession, string userName)
        {
            clientServices.PlayerJoinedSession(_userName,_password,hostSession.SessionID,userName);
        }

        /// <summary>
        /// Report that a player has left a session.
        /// </summary>
        /// <param name="hostSession">HostSessionInfo of the session the player left.</param>
        /// <param name="userName">Username of the player that left.</param>
        public override void ReportClientLeft(HostSessionInfo hostSession, string userName)
        {
            clientServices.PlayerLeftSession(_userName,_password,hostSession.SessionID,userName);
        }

        /// <summary>
        /// Query the server for information on available network sessions.
        /// </summary>
        /// <param name="queryInfo">QuerySessionInfo containing information about the kind of sessions to look for.</param>
        /// <returns>ClientSessionInfo[] containing information about available sessions.</returns>
        public override ClientSessionInfo[] QueryClientInfo(QuerySessionInfo queryInfo)
        {
            // Slot limits and session properties go to the server with no credentials. The
            // sessions returned are exactly those the server selects; this method applies no
            // further filtering.
            ClientServices.NetworkSessionQueryInfo info=new ClientServices.NetworkSessionQueryInfo();
            info.MaxPlayers=queryInfo.MaxPlayers;
            info.MinOpenSlots=queryInfo.MinOpenSlots;
            info.MaxOpenSlots=queryInfo.MaxOpenSlots;
            info.NetworkSessionProperties=new int?[8];
            queryInfo.SessionProperties.CopyTo(info.NetworkSessionProperties,0);
            info.ProductID=ProductID;
            info.Version=Version;
            ClientServices.NetworkSessionInfo[] retvals=clientServices.QueryNetworkSessions(info);
            // One result per session the server returned; an empty reply gives an empty array.
            ClientSessionInfo[] retval=new ClientSessionInfo[retvals.Length];

            for(int i=0;i<retvals.Length;i++)
            {
                retval[i]=new ClientSessionInfo();
                ClientServices.NetworkSessionInfo sinfo = retvals[i];
                retval[i].SessionID=sinfo.SessionGUID;
                retval[i].CurrentPlayers=sinfo.CurrentPlayers;
                retval[i].HostUserName=sinfo.HostName;
                // Same mapping as UpdateClientInfo; a change to one should be made to the other.
                if(sinfo.IPAddress!=null)
                {
                    retval[i].IPAddress=new IPAddress(sinfo.IPAddress);
                }
                else
                {
                    retval[i].IPAddress=null;
                }
                retval[i].IsPublic=sinfo.IsPublic;
                retval[i].JoinGamePolicy=sinfo.IsPublic ? JoinGamePolicy.Open : JoinGamePolicy.Closed;
                retval[i].MaxPlayers=sinfo.MaxPlayers;
                retval[i].Name=sinfo.SessionName;
                retval[i].NetworkPort=sinfo.NetworkPort;
                retval[i].PasswordProtected=sinfo.PasswordProtected;
                retval[i].SessionProperties.Set(sinfo.NetworkSessionProperties);
                retval[i].DateCreated=sinfo.DateCreated;
            }
            return retval;
        }
    }
}
