using System;
using System.Text;
using System.ServiceModel;

namespace DRARAVAN.Distribution
{
    /// <summary>
    /// Creates fully configured instances of the web service client.
    /// </summary>
    static class WebServiceClient
    {
        /// <summary>
        /// Create a client that faithfully represents our needs.
        /// </summary>
        /// <returns>Instance of DRARAVANClientServicesClient that has a BasicHttpBinding set up with a 10 minute receive timeout, and access to the server that the ClientServicesAddress setting names.</returns>
        public static DRARAVAN.Deployment.ClientServices.DRARAVANClientServicesClient CreateWebServiceInstance()
        {
            // Transport mode requires the https endpoint below. The user names and passwords
            // passed as operation arguments travel inside this encrypted connection.
            BasicHttpBinding binding=new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            { // Timeouts config
                // A send, open or close that takes longer than one minute fails with a
                // TimeoutException.
                binding.SendTimeout=TimeSpan.FromMinutes(1);
                binding.OpenTimeout=TimeSpan.FromMinutes(1);
                binding.CloseTimeout=TimeSpan.FromMinutes(1);
                binding.ReceiveTimeout=TimeSpan.FromMinutes(10);
            }
            binding.AllowCookies=false;
            binding.BypassProxyOnLocal=false;
            binding.HostNameComparisonMode=HostNameComparisonMode.StrongWildcard ;
            binding.MessageEncoding=WSMessageEncoding.Text;
            binding.TextEncoding=Encoding.UTF8;
            binding.TransferMode=TransferMode.Buffered;
            binding.UseDefaultWebProxy=true;

            // A new client per call, so each reporter and session service holds its own instance.
            return new DRARAVAN.Deployment.ClientServices.DRARAVANClientServicesClient(binding,new EndpointAddress(Properties.Settings.Default.ClientServicesAddress));
        }
    }
}
