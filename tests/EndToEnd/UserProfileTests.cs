/*
 * Opens the profile after login and checks the user's e-mail and address rows, then checks that
 * the logout menu action leads to the onboarding screen.
 */
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class UserProfileTests
{
    [Fact]
    public async Task The_profile_shows_the_users_data_and_logout_goes_back_to_onboarding()
    {
        var output = await Start.Run("tap Login", "wait 1500", "tap ic_profile_24", "menu action_logout");

        // Both address checks search only the output after the profile icon is tapped, so they
        // read the profile screen rather than earlier screens.
        var profile = output.After("tap ic_profile_24");
        Assert.Contains("#_text2 \"alex.berger@example.com\"", profile);
        Assert.Contains("#_text2 \"Leopoldstraße 12, 80802 München\"", profile);
        Assert.Contains("== OnboardingActivity ==", output.After("menu action_logout"));
    }
}
