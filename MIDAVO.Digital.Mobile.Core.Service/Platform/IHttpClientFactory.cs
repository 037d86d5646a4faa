/*
 * Creates HttpClient instances on request through a single Create method.
 */
using System.Net.Http;

namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public interface IHttpClientFactory
    {
        HttpClient Create();
    }
}
