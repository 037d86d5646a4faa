/*
 * Builds an Android, Prod BuildInfo on the first read of BuildInfo and returns that same instance
 * on later reads.
 */
using MIDAVO.Digital.Mobile.Core.Service.Build;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Build
{
    public class BuildInfoService : IBuildInfoService
    {
        private BuildInfo _buildInfo;

        public BuildInfo BuildInfo => _buildInfo ??= new BuildInfo(
            MIDAVO.Digital.Mobile.Core.Enums.Platform.Android,
            MIDAVO.Digital.Mobile.Core.Enums.Stage.Prod);
    }
}
