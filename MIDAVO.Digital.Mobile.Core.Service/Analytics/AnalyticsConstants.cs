/*
 * Defines the fixed strings sent to the analytics service. The *EventName and *EventKey values go
 * in as the event name and the PageName* values as the page name. For example, TrackEventPageView
 * with DashboardEventName and PageNameLocation records "PV Dashboard" with Page Name "Map". Values
 * are sent as they stand, so changing one changes the recorded name.
 */
namespace MIDAVO.Digital.Mobile.Core.Service.Analytics;

public static class AnalyticsConstants
{
    // Onboarding (Events)
    public const string OnboardingEventName = "Onboarding";
    public const string PageNameSlide1 = "Slide 1";
    public const string PageNameSlide2 = "Slide 2";
    public const string PageNameSlide3 = "Slide 3";
    public const string PageNameSlide4 = "Slide 4";
    public const string PageNameCarInvitation = "Car Invitation";
    public const string PageNameAccountInvitation = "Account Invitation";

    // Authentication (Events)
    public const string AuthEventKey = "Azure B2C";
    public const string PageNameLogin = "Login";
    public const string PageNameRegistration = "Registration";

    // Main (Events)
    public const string MainEventKey = "Main";
    public const string PageNameVehicles = "Car List";
    public const string PageNameUserProfile = "User Profile";
    public const string PageNameInformation = "Information";

    // Dashboard (Events)
    public const string DashboardEventName = "Dashboard";
    public const string PageNameVehicle = "Car";
    public const string PageNameVehicleDetails = "Car Details";
    public const string PageNameUsers = "Users";
    public const string PageNameLocation = "Map";

    // Dashboard's Error (Events)
    public const string ErrorEventName = "Error";

    // Digital Keys (Events)
    public const string PageNameDigitalKeys = "Digital Keys";
    public const string PageNameRuntime = "Runtime";
    public const string PageNameTroubleshooting = "Troubleshooting";

    // Logbook (Events)
    public const string LogbookEventName = "Logbook";
    /// <summary>
    /// These short page names only make sense beside LogbookEventName, since the page name is sent
    /// as a property apart from the event name.
    /// </summary>
    public const string PageNameLogbookList = "List";
    public const string PageNameLogbookDetails = "Details";

    // User Profile (Events)
    public const string UserProfileEventName = "User Profile";
    public const string PageNameEditUserProfile = "Edit User Profile";
    public const string PageNameChangePassword = "Change Password";

    // Car Profile (Events)
    public const string CarProfileEventName = "Car Profile";
    public const string PageNameCarProfile = "Edit Car Profile";

    // Lab Features (Events)
    public const string LabFeatureEventName = "Lab Features";
    public const string PageNameLabFeatureList = "Lab Feature List";
}
