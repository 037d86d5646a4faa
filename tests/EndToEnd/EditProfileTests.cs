/*
 * These end-to-end tests open the profile editor by the four Edit steps and check saving profile
 * fields, changing the password, deleting the account and registering again, and changing the
 * photo. Each run starts on a fresh home directory, so every test begins from the seeded user.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class EditProfileTests
{
    /// <summary>
    /// The steps are passed as separate arguments, and the last step is repeated later to reopen
    /// the editor after each save.
    /// </summary>
    private static readonly string[] Edit = { "tap Login", "wait 1500", "tap ic_profile_24", "menu action_edit_user_data" };

    [Fact]
    public async Task Saved_changes_show_on_the_profile()
    {
        var output = await Start.Run(Edit[0], Edit[1], Edit[2], Edit[3], "type City Augsburg", "type Phone 0821 555", "tap Save changes");

        // The city changes only the city part of the address; the street and postcode come from
        // the seed.
        var profile = output.After("tap Save changes");
        Assert.Contains("#_text2 \"0821 555\"", profile);
        Assert.Contains("#_text2 \"Leopoldstraße 12, 80802 Augsburg\"", profile);
    }

    [Fact]
    public async Task The_password_changes_only_with_the_current_one()
    {
        var output = await Start.Run(Edit[0], Edit[1], Edit[2], Edit[3], "tap Change password",
            "type change_password_current Wrong-1", "type change_password_new New-5678", "type change_password_confirmation New-5678",
            "tap change_password_button", "type change_password_current Start-1234", "tap change_password_button");

        // The first attempt uses a wrong current password and must show a toast; After takes the
        // last button tap, which used the correct password.
        Assert.Contains("toast: The current password is wrong.", output);
        Assert.Contains("dialog: [Alert] Your password has been changed.", output.After("tap change_password_button"));
    }

    [Fact]
    public async Task A_deleted_account_goes_to_onboarding_and_registering_again_makes_a_new_user()
    {
        var output = await Start.Run(Edit[0], Edit[1], Edit[2], Edit[3], "tap Delete account", "answer Delete",
            "tap Register", "wait 2000", "tap ic_profile_24");

        // Confirming the deletion must bring the app back to onboarding, from which "tap Register"
        // creates a new user.
        Assert.Contains("== OnboardingActivity ==", output.After("answer Delete"));
        Assert.Contains("#_nameLabel \"Demo vehicle\"", output.After("wait 2000"));
        // The new user's profile must not show the deleted account's e-mail address.
        Assert.DoesNotContain("alex.berger@example.com", output.After("tap ic_profile_24"));
    }

    [Fact]
    public async Task A_taken_or_chosen_photo_is_uploaded_and_a_deleted_one_is_gone()
    {
        var output = await Start.Run(Edit[0], Edit[1], Edit[2], Edit[3], "tap _image", "answer Take photo", "tap Save changes", "wait 1000",
            Edit[3], "tap _image", "answer Choose photo", "screen", "tap Save changes", "wait 1000", Edit[3], "tap _image", "answer Delete photo",
            "tap Save changes", "wait 1000", Edit[3]);

        Assert.Contains("/Pictures/picked/blank.png\"", output.After("screen"));
        // This collects every image URL printed for user 1001; exactly two distinct URLs show that
        // the taken photo and the chosen photo each uploaded a new image.
        var uploads = Regex.Matches(output, "#_image \"(http://127.0.0.1:\\d+/images/user-1001-\\d+)\"").Select(m => m.Groups[1].Value);
        Assert.Equal(2, uploads.Distinct().Count());
        // After the photo is deleted and saved, the reopened editor shows an empty image.
        Assert.Contains("#_image \"\"", output.After(Edit[3]));
    }
}
