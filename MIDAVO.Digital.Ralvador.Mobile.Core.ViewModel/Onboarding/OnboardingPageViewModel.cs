namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Onboarding
{
    /// <summary>
    /// One onboarding slide. TitleImage and Image name drawables; an empty name shows no image.
    /// </summary>
    public class OnboardingPageViewModel
    {
        public string Title { get; set; }

        public string TitleImage { get; set; }

        public string SubTitle { get; set; }

        public string Info { get; set; }

        public string Image { get; set; }
    }
}
