/*
 * This test checks the information screen: the version text, the links opened for the privacy
 * policy, support and feedback e-mails, and the error-report switch turning on.
 */
using System.Threading.Tasks;
using Xunit;

namespace Ralvador.Tests.EndToEnd;

[Collection("App")]
public class InformationTests
{
    [Fact]
    public async Task Links_open_support_and_feedback_write_e_mails_and_error_reports_switch_on()
    {
        var output = await Start.Run("tap Login", "wait 1500", "tap ic_information_24", "wait 1000", "tap Privacy policy",
            "tap Support", "answer E-mail", "tap Feedback", "answer I have a suggestion", "tap Switch");

        // The version shown here also appears in the feedback e-mail's subject checked below.
        Assert.Contains("#_text1 \"Version 1.0.0\"", output.After("wait 1000"));
        Assert.Contains("opened: browser: https://www.app-vendor.example/privacy", output.After("tap Privacy policy"));
        Assert.Contains("opened: email: to support@app-vendor.example", output.After("answer E-mail"));
        Assert.Contains("opened: email: to support@mailer.example: Suggestion ralvador v1.0.0", output.After("answer I have a suggestion"));
        Assert.Contains("Switch [on]", output.After("tap Switch"));
    }
}
