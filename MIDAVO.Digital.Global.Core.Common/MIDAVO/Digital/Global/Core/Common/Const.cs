/*
 * Holds the HTTP header names that the gateway client sets on each outgoing request.
 */
namespace MIDAVO.Digital.Global.Core.Common
{
    public class Const
    {
        public const string HeaderUserAgent = "User-Agent";
        public const string XCarType = "X-CarType";
        public const string ApimHttpClientSubscriptionKeyHeader = "Ocp-Apim-Subscription-Key";
    }
}
