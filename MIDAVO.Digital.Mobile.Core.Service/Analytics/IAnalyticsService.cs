/*
 * Declares page-view, action and error tracking plus the three services that error context is read
 * from. UserSettings is not part of it, so it can only be set through a concrete type.
 */
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;

namespace MIDAVO.Digital.Mobile.Core.Service.Analytics;

public interface IAnalyticsService
{
    ISessionService SessionService { get; set; }

    IConnectionService ConnectionService { get; set; }

    ILocationService LocationService { get; set; }

    void TrackEventPageView(string eventName, string pageName);

    void TrackEventAction(string eventName, string actionName);

    void TrackError(Exception exception);

    void TrackError(Exception exception, Dictionary<string, string> properties);
}
