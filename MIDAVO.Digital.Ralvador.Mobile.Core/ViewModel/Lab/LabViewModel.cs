/*
 * Shows the lab features sorted by title, lets the view toggle each model's Active flag, and saves
 * every flag to user settings when the view disappears.
 */
using System.Collections.Generic;
using System.Linq;
using MIDAVO.Digital.Mobile.Core.Models.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Lab;
using MIDAVO.Digital.Mobile.Core.Service.Settings;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Lab
{
    public class LabViewModel : ViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IUserSettings _userSettings;

        public LabViewModel(ILabService labService, IUserSettings userSettings, IAnalyticsService analyticsService)
        {
            _userSettings = userSettings;
            _analyticsService = analyticsService;
            // The list is materialized once, so the instances the view edits are the same ones
            // written back in ViewDisappeared.
            Models = labService.Labs.OrderBy(x => x.Title).ToList();
        }

        public IList<LabModel> Models { get; }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            _analyticsService.TrackEventPageView("Menu", "Lab Features");
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            // Every model is written, changed or not, and toggles are saved only here, not at the
            // moment they change.
            foreach (var m in Models)
            {
                _userSettings.SetLabFeatureActivation(m.Id, m.Active);
            }
        }
    }
}
