/*
 * Checks the app's backend services in three ways. They run against a live backend from
 * LiveBackend, against TestApp's default backend whose sent requests are read back, and against an
 * address where nothing listens. In the last case each service must fall back to its empty result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Config;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Firmware;
using MIDAVO.Digital.Mobile.Core.Service.Backend.IntegrationTest;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Product;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using Ralvador.Tests.Service;
using Xunit;

namespace Ralvador.Tests.Backend;

public class BackendServicesTests
{
    [Fact]
    public async Task Configuration_and_firmware_lists_come_from_the_backend()
    {
        await using var live = await LiveBackend.Start();
        var app = live.App;
        var config = await new DynamicConfigService(app.DataFactory, app.Database, app.Analytics).GetConfigAsync();
        // Source Server shows that the configuration came from the backend, not from the local
        // file used when the backend is unreachable.
        Assert.Equal((DataSources.Server, "support@app-vendor.example"), (config.Source, config.Model.SupportEmail));

        var released = (await new FirmwareService(app.DataFactory).GetFirmwareInfos()).Model;
        // The version codes are sorted before comparing, so the order in which the backend returns
        // them does not matter.
        Assert.Equal(new[] { 1000002L, 1000005, 1000010 }, released.Select(x => x.VersionCode).OrderBy(x => x));
        var line3 = (await new ProductService(app.DataFactory, app.Analytics).GetFirmwareInfoList(87, "WMA3.0", 2000000)).Model;
        Assert.Equal("3.0.1", Assert.Single(line3).VersionName);
    }

    [Fact]
    public async Task Trigger_results_are_taken_for_known_boxes_only()
    {
        await using var live = await LiveBackend.Start();
        var service = new IntegrationTestService(live.App.DataFactory);
        // A known box name is accepted with true; an unknown one gives the backend's message
        // naming that box.
        Assert.True((await service.SendTriggerResult(Guid.NewGuid(), "C3-06-48-D5", KeyBoxStatus.Open, "0A-FF", null)).Model);
        Assert.Equal("Box 00-00-00-00 not found.", (await service.SendTriggerResult(Guid.NewGuid(), "00-00-00-00", KeyBoxStatus.Closed, null, null)).Message);
    }

    [Fact]
    public async Task A_failed_trigger_sends_its_reason()
    {
        using var app = new TestApp();
        await new IntegrationTestService(app.DataFactory).SendTriggerResult(Guid.NewGuid(), "C3-06-48-D5", KeyBoxStatus.Error, null, "Box out of reach");
        // The text is read from the body of the trigger request. The expected string includes the
        // space after the colon, so this check depends on how the body is formatted.
        Assert.Contains("\"errorMessage\": \"Box out of reach\"", Assert.Single(app.Backend.Sent("POST BuildTriggerResult")).Body);
    }

    [Fact]
    public async Task With_the_server_down_each_service_gives_its_empty_result()
    {
        using var app = new TestApp(backendUri: LiveBackend.DeadUri());
        var config = await new DynamicConfigService(app.DataFactory, app.Database, app.Analytics).GetConfigAsync();
        Assert.Equal(DataSources.LocalFile, config.Source);
        // The empty results differ per service: null for firmware, an empty list for products,
        // false for the trigger and the car lock, and an empty string for the token and the
        // invitation.
        Assert.Null((await new FirmwareService(app.DataFactory).GetFirmwareInfos()).Model);
        Assert.Empty((await new ProductService(app.DataFactory, app.Analytics).GetFirmwareInfoList(87, "WMA2.2", 1)).Model);
        Assert.False((await new IntegrationTestService(app.DataFactory).SendTriggerResult(Guid.NewGuid(), "C3-06-48-D5", KeyBoxStatus.Open, null, null)).Model);
        Assert.False((await app.CarService.CarLock(503)).Model);
        Assert.Equal(string.Empty, (await app.UserService.AcquireIdToken("alex.berger@example.com")).Model);
        Assert.Equal(string.Empty, (await app.InvitedUserService.CreateInvitation(1001, 501)).Model);
    }
}
