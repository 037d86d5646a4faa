/*
 * Forwards the base class's tracking to App Center: events go to Analytics.TrackEvent and
 * exceptions to Crashes.TrackError, each with the given property dictionary.
 */
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Analytics
{
    public class AnalyticsService : AnalyticsServiceBase
    {
        protected override void TrackEventImpl(string name, Dictionary<string, string> properties)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name, properties);
        }

        protected override void TrackErrorImpl(Exception exception, Dictionary<string, string> properties)
        {
            Microsoft.AppCenter.Crashes.Crashes.TrackError(exception, properties);
        }
    }
}
