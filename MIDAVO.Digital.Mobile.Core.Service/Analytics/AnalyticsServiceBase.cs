/*
 * Turns page views, user actions and exceptions into named analytics events with string
 * properties, for two abstract hooks that a platform subclass implements. Page views and actions
 * go out as "PV <event>" or "Act <event>" with one property, and are dropped without notice when
 * either argument is null or empty. Errors first get device context merged in: session state,
 * connection and GPS availability, plus user and car identity only when error reporting is on.
 */
using System;
using System.Collections.Generic;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.Settings;

namespace MIDAVO.Digital.Mobile.Core.Service.Analytics;

public abstract class AnalyticsServiceBase : IAnalyticsService
{
    /// <summary>
    /// May stay null; TrackError then treats error reporting as off.
    /// </summary>
    public IUserSettings? UserSettings { get; set; }
    public ISessionService SessionService { get; set; } = null!;
    public IConnectionService ConnectionService { get; set; } = null!;
    public ILocationService LocationService { get; set; } = null!;

    public void TrackEventPageView(string eventName, string pageName)
    {
        if (!string.IsNullOrEmpty(eventName) && !string.IsNullOrEmpty(pageName))
        {
            var name = $"PV {eventName}";
            var properties = new Dictionary<string, string>
            {
                { "Page Name", pageName }
            };

            TrackEventImpl(name, properties);
        }
    }

    public void TrackEventAction(string eventName, string actionName)
    {
        if (!string.IsNullOrEmpty(eventName) && !string.IsNullOrEmpty(actionName))
        {
            var name = $"Act {eventName}";
            var properties = new Dictionary<string, string>
            {
                { "Action", actionName }
            };

            TrackEventImpl(name, properties);
        }
    }

    public void TrackError(Exception exception)
    {
        TrackError(exception, new Dictionary<string, string>());
    }

    public void TrackError(Exception exception, Dictionary<string, string> properties)
    {
        // Null becomes a new dictionary; otherwise the caller's own dictionary is filled in place.
        if (properties == null)
        {
            properties = new Dictionary<string, string>();
        }

        // Context is best effort: if collecting it throws, for example from an unset
        // SessionService, nothing is merged and the error is still sent.
        try
        {
            var isLoggingEnabled = UserSettings != null && UserSettings.SendErrorReports;
            var contextProperties = CreateContextProperties(isLoggingEnabled);

            foreach (var contextProperty in contextProperties.Keys)
            {
                // The indexer overwrites, so context wins over a caller key of the same name.
                properties[contextProperty] = contextProperties[contextProperty];
            }
        }
        catch (Exception)
        {
        }

        // Add throws on an existing key, so callers must not pass these two names.
        properties.Add("ExceptionType", exception.GetType().Name);
        properties.Add("ExceptionNamespace", exception.GetType().Namespace);

        TrackErrorImpl(exception, properties);
    }

    private Dictionary<string, string> CreateContextProperties(bool isLoggingEnabled)
    {
        var contextProperties = new Dictionary<string, string>();

        var session = SessionService.Session;

        if (session != null)
        {
            if (isLoggingEnabled)
            {
                // A missing user or car still writes the key, with an empty value.
                contextProperties["AzureObjectId"] = session.User?.AzureId ?? string.Empty;
                contextProperties["CurrentCar"] = session.CurrentCar?.ToLoggingString() ?? string.Empty;
            }

            contextProperties["CarStatus"] = session.CurrentCarStatus.ToString();

            var keyInfos = string.Empty;
            // One tag per key info: BoxIds 7 and 9 give "[Box=7][Box=9]", and an empty list gives
            // an empty string.
            session.LocalKeyInfos.ForEach(i => { keyInfos += $"[Box={i.BoxId}]"; });
            contextProperties["LocalKeyInfos"] = keyInfos;
        }

        var connectionTypes = ConnectionService.ConnectionTypes;
        var isConnected = ConnectionService.IsConnected;

        contextProperties["IsConnected"] = isConnected.ToString();
        contextProperties["ActiveConnectionTypes"] = connectionTypes;
        contextProperties["ActiveConnectionBandwidth"] = ConnectionService.CurrentBandwidth;
        contextProperties["IsGpsAvailable"] = LocationService.IsGeoLocationAvailable.ToString();

        return contextProperties;
    }

    protected abstract void TrackEventImpl(string name, Dictionary<string, string> properties);
    protected abstract void TrackErrorImpl(Exception exception, Dictionary<string, string> properties);
}
