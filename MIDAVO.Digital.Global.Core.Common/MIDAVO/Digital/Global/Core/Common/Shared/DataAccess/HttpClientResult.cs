/*
 * The outcome of one gateway call: a status, a message, a data string and the HTTP status code.
 */
using System.Net;

namespace MIDAVO.Digital.Global.Core.Common.Shared.DataAccess
{
    public class HttpClientResult
    {
        private ResultStatus _status;

        public HttpClientResult(ResultStatus status, string message, string data)
        {
            Status = status;
            Message = message;
            Data = data;
        }

        public ResultStatus Status
        {
            get
            {
                var status = _status;
                // A message counts as an error, so a result stored as Ok with message "x" reads
                // back as Error.
                if (status == ResultStatus.Ok && !string.IsNullOrEmpty(Message))
                {
                    status = ResultStatus.Error;
                }

                return status;
            }
            set => _status = value;
        }

        public string Message { get; set; }
        public string Data { get; set; }
        public HttpStatusCode HttpStatusCode { get; set; }
    }
}
