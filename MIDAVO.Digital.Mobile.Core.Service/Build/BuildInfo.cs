using MIDAVO.Digital.Mobile.Core.Enums;

namespace MIDAVO.Digital.Mobile.Core.Service.Build
{
    /// <summary>
    /// The platform and stage this build was made for.
    /// </summary>
    public class BuildInfo
    {
        public BuildInfo(Enums.Platform platform, Stage stage)
        {
            Platform = platform;
            Stage = stage;
        }

        public Enums.Platform Platform { get; }

        public Stage Stage { get; }
    }
}
