/*
 * Exposes the app's build information through one read-only property.
 */
namespace MIDAVO.Digital.Mobile.Core.Service.Build
{
    public interface IBuildInfoService
    {
        BuildInfo BuildInfo { get; }
    }
}
