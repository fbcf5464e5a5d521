/*
 * Calls the licence, session and issue-reporting services in a fixed order, using three
 * command-line arguments, and prints each result to the console. The licence calls come first,
 * with the Facebook registration ahead of that account's licence check. A session is then created,
 * renamed, reported alive, joined and left, and queried for with the same slot 0 and player limits
 * before it is closed. Last, a wrapped HardwareUnsupportedException is sent as a crash report.
 */
using System;
using DRARAVAN.Diagnostics.Instrumentation;
using DRARAVAN.Diagnostics.IssueReporting;
using DRARAVAN.Distribution;
using DRARAVAN.Net.MatchMaking;

namespace DRARAVAN.Example
{
    /// <summary>
    /// A short tour of the library's online services, against the server that App.config names.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// GUID of the example's product, as the stand-in's products.tsv lists it.
        /// </summary>
        static readonly Guid ProductID = new Guid("7d3c2f9e-4b1a-4e8c-9a55-3f6b2d1c0e11");

        [STAThread]
        static void Main(string[] args)
        {
            // Exactly three arguments are needed; with any other count only the usage line is
            // printed and no service is called.
            if (args.Length != 3)
            {
                Console.WriteLine("Usage: Example.exe USER PASSWORD SESSION_NAME");
                return;
            }
            string user = args[0], password = args[1], sessionName = args[2];
            DateTime started = DateTime.UtcNow;

            NORSANEXLicenseServices licence = new NORSANEXLicenseServices(ProductID);
            Console.WriteLine("Server time: {0:u}", licence.GetServerTime());
            Console.WriteLine("Product: {0}, launcher page {1}", licence.GetProductTitle(), licence.GetLauncherPage());

            string reason, facebookUser;
            Console.WriteLine("Licence of {0}: {1} ({2})", user, licence.ValidateLicense(user, password, out reason), reason);
            // The product GUID is also asked for as an add-on GUID; a null quantity prints as
            // "none".
            Console.WriteLine("Add-on {0}: {1}", ProductID, licence.GetAddOn(ProductID)?.ToString() ?? "none");
            // The Facebook ID is derived from the user name, so user "ann" gives "fb-ann", and
            // that one ID is registered, validated and used to accept the terms.
            string facebookID = "fb-" + user;
            Console.WriteLine("Register {0} as {1}: {2} {3}", facebookID, user,
                licence.RegisterFacebook(facebookID, "token", user + "@example.com", user, password, out reason), reason);
            Console.WriteLine("Licence of {0}: {1} ({2})", facebookID,
                licence.ValidateLicenseFacebook(facebookID, "token", out facebookUser, out reason), reason);
            licence.AcceptTerms(user, password);
            licence.AcceptTermsFacebook(facebookID);
            Console.WriteLine("Terms of service accepted by {0} and {1}", user, facebookID);

            OnlineNetworkSessionServices sessions = new OnlineNetworkSessionServices(user, password, ProductID, 1);
            CreateSessionInfo create = new CreateSessionInfo { Name = sessionName, MaxPlayers = 4, NetworkPort = 27015, IsPublic = true };
            // A one-element array sets slot 0 to 1 and leaves the other seven slots null.
            create.SessionProperties.Set(new int?[] { 1 });
            HostSessionInfo hosted = sessions.CreateNetworkSession(create);
            Console.WriteLine("Hosting '{0}' as {1}", hosted.Name, hosted.SessionID);
            hosted.Name = sessionName + " (open)";
            sessions.UpdateHostSession(hosted);
            sessions.ReportSessionAlive(hosted);
            sessions.ReportClientJoined(hosted, "guest");
            sessions.ReportClientLeft(hosted, "guest");
            sessions.ReportClientJoined(hosted, "second guest");

            QuerySessionInfo query = new QuerySessionInfo { MaxPlayers = 4, MinOpenSlots = 1, MaxOpenSlots = 4 };
            // This is the same slot 0 the session was created with, and the null slots place no
            // condition on the search.
            query.SessionProperties.Set(new int?[] { 1 });
            foreach (ClientSessionInfo found in sessions.QueryClientInfo(query))
            {
                sessions.UpdateClientInfo(found);
                Console.WriteLine("Found '{0}' by {1} at {2}:{3}, {4} of {5} players, {6}",
                    found.Name, found.HostUserName, found.IPAddress, found.NetworkPort, found.CurrentPlayers, found.MaxPlayers, found.JoinGamePolicy);
            }
            sessions.CloseNetworkSession(hosted);
            Console.WriteLine("Closed '{0}'", hosted.Name);

            Console.WriteLine("Reporting a crash");
            try
            {
                // The exception is thrown rather than only constructed so that it carries a stack
                // trace when it becomes the inner exception of the reported one.
                throw new HardwareUnsupportedException("The example's graphics card is imaginary.");
            }
            catch (Exception e)
            {
                new OnlineIssueReporter(user, password, ProductID, started, new Version(1, 0)).ReportCrash(new InvalidOperationException("The example crashed.", e));
            }
        }
    }
}
