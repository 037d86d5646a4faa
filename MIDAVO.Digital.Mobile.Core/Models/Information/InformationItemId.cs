/*
 * Identifies the entries of an information section; values count from 0 in declaration order, so
 * inserting a member shifts every later value.
 */
namespace MIDAVO.Digital.Mobile.Core.Models.Information
{
    public enum InformationItemId
    {
        TermsAndConditions,
        TermsOfUse,
        PrivacyNotice,
        Manual,
        Imprint,
        Version,
        Support,
        ErrorReports,
        Lab,
        Logger,
        Feedback,
        FacebookPageUrl,
        InstagramPageUrl
    }
}
