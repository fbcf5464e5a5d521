// Stand-in for the client services web service, the game's server and licence server, which
// can't be had here: it serves the project's own IDNAClientServices contract on this machine.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using DRARAVAN.Deployment.ClientServices;

namespace ClientServicesStandIn
{
    /// <summary>
    /// Serves the stand-in on https://localhost:PORT/DRARAVANClientServices.svc.
    /// Arguments: PORT (44321) and the seconds a session lives without a sign of life (300).
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 44321;
            TimeSpan timeout = TimeSpan.FromSeconds(args.Length > 1 ? int.Parse(args[1]) : 300);
            string[][] products = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "products.tsv"))
                .Where(line => line.Length > 0).Select(line => line.Split('\t')).ToArray();

            ServiceHost host = new ServiceHost(new DNAClientServices(products, timeout));
            host.AddServiceEndpoint(typeof(IDNAClientServices), new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                "https://localhost:" + port + "/DRARAVANClientServices.svc");
            host.Open();
            Console.WriteLine("Listening on https://localhost:{0}/DRARAVANClientServices.svc", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
