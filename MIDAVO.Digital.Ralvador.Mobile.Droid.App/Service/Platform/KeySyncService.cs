/*
 * Runs a background key sync as an Android started service. OnCreate starts a dedicated
 * background-priority HandlerThread, and each start command is queued as a message to a handler on
 * that thread. Only the first start command in this instance's lifetime does the work: polling for
 * notifications, querying local keys, and uploading them for the stored user and installation.
 * Later commands are queued as no-ops. After each message the handler calls OnWorkCompleted, which
 * stops the service for that start id.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using CommonServiceLocator;
using MIDAVO.Digital.Mobile.Core.Db;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Backend.User;
using MIDAVO.Digital.Mobile.Core.Service.Box;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using Xamarin.Essentials;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Service.Platform
{
    [Android.App.Service]
    public class KeySyncService : Android.App.Service, IComplete
    {
        private const int Arg2Omit = 0;
        private const int Arg2Perform = 1;

        private bool _isStarted;
        private Looper _looper;
        private ServiceHandler _serviceHandler;

        /// <summary>
        /// StopSelf(startId) stops the service only if startId is the latest start, so a newer
        /// queued start keeps it alive until its own message is handled.
        /// </summary>
        public void OnWorkCompleted(int startId)
        {
            StopSelf(startId);
        }

        public override void OnCreate()
        {
            // The work runs on this thread rather than the main thread. UpdateKeys depends on
            // that, because it blocks while the main thread runs the key box calls.
            var thread = new HandlerThread("KeySyncServiceThread", (int)ThreadPriority.Background);
            thread.Start();

            _looper = thread.Looper;

            _serviceHandler = new ServiceHandler(this, _looper);
        }

        public override StartCommandResult OnStartCommand(Android.Content.Intent intent, StartCommandFlags flags,
            int startId)
        {
            var message = _serviceHandler.ObtainMessage();
            message.Arg1 = startId;

            // OnStartCommand runs on the main thread, so this flag is only touched there. It is
            // never reset, so a repeated start only releases its start id.
            if (!_isStarted)
            {
                _isStarted = true;
                message.Arg2 = Arg2Perform;
            }
            else
            {
                message.Arg2 = Arg2Omit;
            }

            _serviceHandler.SendMessage(message);

            return StartCommandResult.Sticky;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override IBinder OnBind(Android.Content.Intent intent)
        {
            return null;
        }

        class ServiceHandler : Handler
        {
            private readonly IComplete _completeCallback;

            public ServiceHandler(IComplete completeCallback, Looper looper)
                : base(looper)
            {
                _completeCallback = completeCallback;
            }

            /// <summary>
            /// Completion is reported for every message, including skipped and failed syncs, so
            /// each start id is released.
            /// </summary>
            public override void HandleMessage(Message msg)
            {
                switch (msg.Arg2)
                {
                    case Arg2Perform:
                        try
                        {
                            UpdateKeys();
                        }
                        catch (Exception)
                        {
                            // ignored
                        }

                        break;
                }

                _completeCallback?.OnWorkCompleted(msg.Arg1);
            }

            /// <summary>
            /// Runs on the handler thread and blocks it. Each of the three steps sets a flag that
            /// its callback or task clears, and the thread sleeps in 250 ms steps until that
            /// happens. The key box calls are dispatched to the main thread and the upload runs on
            /// the thread pool. With no user in the database, nothing is done.
            /// </summary>
            private void UpdateKeys()
            {
                var db = ServiceLocator.Current.GetInstance<IDatabase>();
                var user = db.GetUser();
                if (user != null)
                {
                    // perform polling
                    var pollingInProgress = true;
                    var kbs = ServiceLocator.Current.GetInstance<IKeyBoxService>();

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        kbs.PollForNotifications(() => { pollingInProgress = false; });
                    });

                    while (pollingInProgress)
                    {
                        System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(250));
                    }

                    // load local keys
                    var queryInProgress = true;
                    IList<LocalKeyInfo> localKeyInfos = null;

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        kbs.QueryLocalKeys(localKeys =>
                        {
                            localKeyInfos = localKeys;
                            queryInProgress = false;
                        });
                    });
                    while (queryInProgress)
                    {
                        System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(250));
                    }

                    var device = ServiceLocator.Current.GetInstance<IDevice>();
                    var userService = ServiceLocator.Current.GetInstance<IUserService>();

                    // transfer keys
                    var transferInProgress = true;

                    // The upload runs on the thread pool; the flag is cleared whether or not it
                    // throws, so the loop below always ends.
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        try
                        {
                            await userService.UpdateKeyInfo(user.Id, device.InstallationId, localKeyInfos);
                        }
                        finally
                        {
                            transferInProgress = false;
                        }
                    });

                    while (transferInProgress)
                    {
                        System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(250));
                    }
                }
            }
        }
    }
}
