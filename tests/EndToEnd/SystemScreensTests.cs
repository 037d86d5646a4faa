using System;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class SystemScreensTests
{
    [Fact]
    public async Task With_bluetooth_off_opening_a_car_shows_the_prerequisites_and_their_settings()
    {
        Environment.SetEnvironmentVariable("RALVADOR_BLUETOOTH", "off");
        string output;
        try
        {
            output = await Start.Run("tap Login", "wait 1500", "tap Family car", "wait 1500", "screen", "tap Change settings");
        }
        finally
        {
            Environment.SetEnvironmentVariable("RALVADOR_BLUETOOTH", null);
        }

        var screen = output.After("screen");
        Assert.Contains("== RuntimePrerequisitesActivity ==", screen);
        Assert.Contains("\"Bluetooth is off.\"", screen);
        Assert.Contains("\"Location is on.\"", screen);
        Assert.Contains("opened: android.settings.BLUETOOTH_SETTINGS", output.After("tap Change settings"));
    }
}
