/*
 * Exposes device description, version number, user agent and installation id as strings.
 */
namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public interface IDevice
    {
        string DeviceInfo { get; }

        string VersionNumber { get; }

        string UserAgent { get; }

        string InstallationId { get; }
    }
}
