using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class StartupTests
{
    [Fact]
    public async Task Without_a_session_the_app_starts_on_onboarding()
    {
        var output = await Start.Run("screen");

        var screen = output.After("screen");
        Assert.Contains("== OnboardingActivity ==", screen);
        Assert.Contains("#btn_onboarding_login", screen);
    }
}
