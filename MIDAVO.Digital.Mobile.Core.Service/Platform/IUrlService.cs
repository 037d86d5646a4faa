/*
 * Checks whether a URL can be opened and opens it, either synchronously or asynchronously.
 */
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public interface IUrlService
    {
        bool CanOpen(string url);

        void Open(string url);

        Task OpenAsync(string url);
    }
}
