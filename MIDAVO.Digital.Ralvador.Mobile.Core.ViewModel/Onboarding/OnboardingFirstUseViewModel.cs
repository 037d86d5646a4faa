namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding
{
    /// <summary>
    /// The first-use variant of the onboarding, registered with the other view models. No page is
    /// mapped to it and nothing navigates to it, so it adds nothing to the shared ViewModel.
    /// </summary>
    public class OnboardingFirstUseViewModel : ViewModel
    {
    }
}
