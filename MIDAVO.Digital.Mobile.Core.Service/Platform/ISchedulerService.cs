/*
 * Supplies an Rx IScheduler exposed as the main-thread scheduler.
 */
using System.Reactive.Concurrency;

namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public interface ISchedulerService
    {
        IScheduler MainThreadScheduler { get; }
    }
}
