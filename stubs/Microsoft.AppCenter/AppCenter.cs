// Stand-in of App Center (analytics service) for this machine: nothing is sent; the app's start
// call, its install id and user id are kept. Only the members the app calls.
using System;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly Guid InstallId = Guid.NewGuid();

        public static bool Configured { get; private set; }

        public static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services) => Configured = !string.IsNullOrEmpty(appSecret);

        public static Task<Guid?> GetInstallIdAsync() => Task.FromResult<Guid?>(InstallId);

        public static void SetUserId(string userId) => UserId = userId;
    }
}
