/*
 * Request abstraction used by AppApimDataFactory: a relative URL and a string body go in, an
 * HttpClientResult comes out, and GetAsync alone takes no body.
 */
namespace MIDAVO.Digital.Global.Core.Common.Shared.DataAccess
{
    using System.Threading.Tasks;

    public interface IHttpClient
    {
        Task<HttpClientResult> GetAsync(string url);
        Task<HttpClientResult> PostAsync(string url, string content);
        Task<HttpClientResult> PutAsync(string url, string content);
        Task<HttpClientResult> DeleteAsync(string url, string body);
    }
}
