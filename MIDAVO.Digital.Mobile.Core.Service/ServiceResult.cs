using System;
using MIDAVO.Digital.Mobile.Core.Enums;

namespace MIDAVO.Digital.Mobile.Core.Service
{
    /// <summary>
    /// What a service call gives back: the model (or its default on failure), a message on
    /// failure, where the model came from and the model's timestamps.
    /// </summary>
    public class ServiceResult<T>
    {
        public ServiceResult(T model)
        {
            Model = model;
        }

        public T Model { get; }

        public string Message { get; set; }

        public DataSources Source { get; set; }

        public DateTime? Created { get; set; }

        public DateTime? Modified { get; set; }
    }

    /// <summary>
    /// A service result that also carries the HTTP status code of the backend's reply.
    /// </summary>
    public class HttpServiceResult<T> : ServiceResult<T>
    {
        public HttpServiceResult(T model) : base(model)
        {
        }

        public System.Net.HttpStatusCode HttpStatusCode { get; set; }
    }
}
