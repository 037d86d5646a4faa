/*
 * Exposes HandlerScheduler.MainThreadScheduler to shared code as the main-thread scheduler of
 * ISchedulerService.
 */
using System.Reactive.Concurrency;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    public class SchedulerService : ISchedulerService
    {
        public IScheduler MainThreadScheduler => HandlerScheduler.MainThreadScheduler;
    }
}
