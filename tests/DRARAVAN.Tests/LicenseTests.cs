using System;
using System.Configuration;
using DRARAVAN.Distribution;
using Xunit;

public class LicenseTests
{
    public LicenseTests()
    {
        ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(OnlineServices).Assembly
            .GetType("DRARAVAN.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["ClientServicesAddress"] = "https://localhost:44321/DRARAVANClientServices.svc";
    }

    [Fact]
    public void ServerTimeComesFromTheServer()
    {
        DateTime time = new NORSANEXLicenseServices(Guid.NewGuid()).GetServerTime();
        Assert.InRange(time.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
    }
}
