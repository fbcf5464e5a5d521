using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Text.RegularExpressions;
using DRARAVAN.Diagnostics.Instrumentation;
using DRARAVAN.Diagnostics.IssueReporting;
using DRARAVAN.Distribution;
using DRARAVAN.Net.GamerServices;
using DRARAVAN.Net.MatchMaking;
using Xunit;

/// <summary>
/// The online services through the library's own classes, against the stand-in web service that
/// stubs/ClientServices/start.sh started.
/// </summary>
public class OnlineServicesTests
{
    static readonly Guid ProductID = new Guid("7d3c2f9e-4b1a-4e8c-9a55-3f6b2d1c0e11");
    static readonly string StandInLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ClientServices/stand-in.log");

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts on the working address, even
    /// after the unreachable-service test changes it.
    /// </summary>
    public OnlineServicesTests()
    {
        SetAddress("https://localhost:44321/DRARAVANClientServices.svc");
    }

    /// <summary>
    /// Under the test host, Mono's settings provider doesn't read this assembly's config file, so
    /// the address setting is set here, as a program's .exe.config would.
    /// </summary>
    static void SetAddress(string address)
    {
        // Reflection reaches the Default instance of the library's settings class. The indexer
        // changes only the value in memory, so no file is written.
        ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(OnlineServices).Assembly
            .GetType("DRARAVAN.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["ClientServicesAddress"] = address;
    }

    [Fact]
    public void ServerTimeComesFromTheServer()
    {
        DateTime time = new NORSANEXLicenseServices(ProductID).GetServerTime();
        // Converted to UTC so a local-time result compares the same way, with a minute's slack
        // either side.
        Assert.InRange(time.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
    }

    [Fact]
    public void ProductTitleAndLauncherPageAreTheProducts()
    {
        NORSANEXLicenseServices licence = new NORSANEXLicenseServices(ProductID);
        Assert.Equal("Chat Command Example", licence.GetProductTitle());
        Assert.Equal("https://localhost/launcher/chat-command-example.html", licence.GetLauncherPage());
    }

    [Fact]
    public void RefusedLicencesGiveTheReasonAndNoAddOns()
    {
        NORSANEXLicenseServices licence = new NORSANEXLicenseServices(ProductID);
        string reason, username;
        Assert.False(licence.ValidateLicense("alice", "secret", out reason));
        Assert.Contains("licenses nothing", reason);
        Assert.Null(licence.GetAddOn(ProductID));
        Assert.False(licence.ValidateLicenseFacebook("fb-alice", "token", out username, out reason));
        Assert.Contains("licenses nothing", reason);
    }

    [Fact]
    public void FacebookAccountRegistersOnceAndAcceptsTheTerms()
    {
        NORSANEXLicenseServices licence = new NORSANEXLicenseServices(ProductID);
        // A new Guid as the Facebook ID makes the first registration new on every run. The second
        // call reuses the ID with another user name and must be refused.
        string id = Guid.NewGuid().ToString(), user = "user-" + id, reason;
        Assert.True(licence.RegisterFacebook(id, "token", "a@example.com", user, "secret", out reason), reason);
        Assert.False(licence.RegisterFacebook(id, "token", "a@example.com", user + "2", "secret", out reason));
        Assert.Contains("registered already", reason);
        // These calls pass as long as they complete without a fault.
        licence.AcceptTerms(user, "secret");
        licence.AcceptTermsFacebook(id);
    }

    [Fact]
    public void CrashReportSendsMessageStackVersionAndSecondsSinceStart()
    {
        // The start time lies 100 s back, so the reported time since start should be between 100
        // and 160 s, which leaves a minute for the calls.
        OnlineIssueReporter reporter = new OnlineIssueReporter("alice", "secret", ProductID, DateTime.UtcNow.AddSeconds(-100), new Version(2, 5));
        string thrownID = Guid.NewGuid().ToString(), wrappedID = Guid.NewGuid().ToString();
        try
        {
            throw new HardwareUnsupportedException(thrownID);
        }
        catch (HardwareUnsupportedException e)
        {
            reporter.ReportCrash(e);
            // Never thrown, so it has no stack of its own: the inner traces go instead.
            reporter.ReportCrash(new HardwareUnsupportedException(wrappedID, e));
        }

        string log = File.ReadAllText(StandInLog);
        // The log line gives the version and the seconds, then the exception's type and message on
        // the next line. The line after that is a stack frame, which must name this test method.
        Match thrown = Regex.Match(log, @"version 2\.5 after ([\d.]+) s .*\nHardwareUnsupportedException " + thrownID + @"\n(.*)");
        Assert.True(thrown.Success, log);
        Assert.InRange(float.Parse(thrown.Groups[1].Value), 100f, 160f);
        Assert.Contains(nameof(CrashReportSendsMessageStackVersionAndSecondsSinceStart), thrown.Groups[2].Value);
        // After the wrapping report's message, the type name stands alone, followed by an empty
        // line and a trace line that names this test.
        Match wrapped = Regex.Match(log, "HardwareUnsupportedException " + wrappedID + @"\nHardwareUnsupportedException\n\n(.*)");
        Assert.True(wrapped.Success, log);
        Assert.Contains(nameof(CrashReportSendsMessageStackVersionAndSecondsSinceStart), wrapped.Groups[1].Value);
    }

    [Fact]
    public void CrashReportStillReachesTheBaseWhenTheServiceCannotBeReached()
    {
        // Nothing listens on 44399, so the call fails. The crash line must then appear on standard
        // error, which is captured here and restored in finally.
        SetAddress("https://localhost:44399/DRARAVANClientServices.svc");
        OnlineIssueReporter reporter = new OnlineIssueReporter("alice", "secret", ProductID, DateTime.UtcNow, new Version(2, 5));
        StringWriter error = new StringWriter();
        TextWriter standardError = Console.Error;
        Console.SetError(error);
        try
        {
            reporter.ReportCrash(new HardwareUnsupportedException("No service"));
        }
        finally
        {
            Console.SetError(standardError);
        }
        Assert.Contains("Crash: DRARAVAN.Diagnostics.Instrumentation.HardwareUnsupportedException: No service", error.ToString());
    }

    /// <summary>
    /// A public session for up to six players on port 27015. Its properties are slot 0 = property,
    /// slot 1 unset and slot 2 = 7.
    /// </summary>
    static HostSessionInfo Host(OnlineNetworkSessionServices sessions, string name, int property)
    {
        CreateSessionInfo create = new CreateSessionInfo { Name = name, MaxPlayers = 6, NetworkPort = 27015, IsPublic = true };
        create.SessionProperties.Set(new int?[] { property, null, 7 });
        return sessions.CreateNetworkSession(create);
    }

    [Fact]
    public void HostedSessionIsUpdatedKeptAliveJoinedLeftAndClosed()
    {
        OnlineNetworkSessionServices sessions = new OnlineNetworkSessionServices("host", "secret", ProductID, 2);
        HostSessionInfo hosted = Host(sessions, "Evening game", 3);
        hosted.Name = "Late game";
        hosted.IsPublic = false;
        // Rename and close the hosted session, then check both through a client read.
        sessions.UpdateHostSession(hosted);
        sessions.ReportSessionAlive(hosted);
        sessions.ReportClientJoined(hosted, "guest");
        sessions.ReportClientJoined(hosted, "second guest");
        sessions.ReportClientLeft(hosted, "guest");

        ClientSessionInfo seen = new ClientSessionInfo { SessionID = hosted.SessionID };
        sessions.UpdateClientInfo(seen);
        Assert.Equal("Late game", seen.Name);
        // Trace: one player on creation, two joins make three, one leave makes two.
        Assert.Equal(2, seen.CurrentPlayers);
        // A session made private reads back as Closed.
        Assert.Equal(JoinGamePolicy.Closed, seen.JoinGamePolicy);

        // The same user with the wrong password is refused with a FaultException.
        Assert.Throws<FaultException>(() => new OnlineNetworkSessionServices("host", "wrong", ProductID, 2).ReportSessionAlive(hosted));
        sessions.CloseNetworkSession(hosted);
        // Once the session is closed, reading it faults.
        Assert.Throws<FaultException>(() => sessions.UpdateClientInfo(seen));
    }

    [Fact]
    public void QueryFindsSessionsByPropertyWithEveryFieldMapped()
    {
        OnlineNetworkSessionServices sessions = new OnlineNetworkSessionServices("finder", "secret", ProductID, 3);
        // A random property matches only this run's session. The other session's differs by one
        // and must not match.
        int property = new Random().Next();
        HostSessionInfo hosted = Host(sessions, "Found game", property);
        Host(sessions, "Other game", property + 1);

        // The new session has 1 of 6 players, so it has 5 open slots and falls within 1 to 5.
        QuerySessionInfo query = new QuerySessionInfo { MaxPlayers = 6, MinOpenSlots = 1, MaxOpenSlots = 5 };
        query.SessionProperties.Set(new int?[] { property });
        ClientSessionInfo found = Assert.Single(sessions.QueryClientInfo(query));
        Assert.Equal(hosted.SessionID, found.SessionID);
        Assert.Equal("Found game", found.Name);
        Assert.Equal("finder", found.HostUserName);
        Assert.Equal(IPAddress.Loopback, found.IPAddress);
        Assert.Equal(27015, found.NetworkPort);
        Assert.Equal(1, found.CurrentPlayers);
        Assert.Equal(6, found.MaxPlayers);
        Assert.Equal(JoinGamePolicy.Open, found.JoinGamePolicy);
        Assert.InRange(found.DateCreated.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
        // Eight slots are read back, and any slot that was never set is null.
        int?[] properties = new int?[8];
        found.SessionProperties.CopyTo(properties, 0);
        Assert.Equal(new int?[] { property, null, 7, null, null, null, null, null }, properties);

        sessions.ReportClientJoined(hosted, "guest");
        sessions.UpdateClientInfo(found);
        Assert.Equal(2, found.CurrentPlayers);
        // After the join, 2 of 6 players leave 4 open slots, so a minimum of 5 finds nothing.
        query.MinOpenSlots = 5;
        Assert.Empty(sessions.QueryClientInfo(query));
    }
}
