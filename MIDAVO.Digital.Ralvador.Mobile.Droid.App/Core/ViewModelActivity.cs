/*
 * Supplies base Android activities and fragments that tie a view model to the screen's lifecycle,
 * plus an Rx scheduler that runs work on the main thread. Each base resolves its view model lazily
 * from the service locator, with the fragment preferring its host activity's instance. It reports
 * created, appeared and disappeared events to the view model and listens to its StateObservable
 * only between resume and pause, delivering each string to OnMessage on the UI thread. Bindings
 * placed in RetainList are detached on destroy. The Forms activity instead builds its view model
 * and page on a background task from the launching intent, then swaps the page in once the
 * activity is resumed.
 */
using Android.Content.Res;
using Android.OS;
using Autofac;
using Autofac.Core;
using Autofac.Extras.CommonServiceLocator;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reflection;
using System.Threading.Tasks;
using MIDAVO.Digital.Ralvador.Mobile.Core.UI;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel;
using Android.Runtime;
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using Plugin.Permissions;
using MIDAVO.Digital.Mobile.Core.Service;
using Android.Views;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;
using Binding = GalaSoft.MvvmLight.Helpers.Binding;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App.Core
{
    /// <summary>
    /// Rx scheduler backed by an Android Handler: work is posted to the handler's looper, or run
    /// inline when the caller is already on that looper's thread.
    /// </summary>
    public class HandlerScheduler : IScheduler
    {
        private readonly Handler _handler;
        /// <summary>
        /// Java id of the looper's thread, or -1 when none was given, which turns off the inline
        /// path in the immediate Schedule.
        /// </summary>
        private readonly long _looperId;

        private HandlerScheduler(Handler handler, long? threadIdAssociatedWithHandler)
        {
            _handler = handler;
            _looperId = threadIdAssociatedWithHandler.GetValueOrDefault(-1);
        }

        /// <summary>
        /// Gets a scheduler that schedules work on the main thread.
        /// </summary>
        public static readonly IScheduler MainThreadScheduler = new HandlerScheduler(new Handler(Looper.MainLooper), Looper.MainLooper.Thread.Id);
        
        /// <summary>
        /// Schedules an action to be executed.
        /// </summary>
        /// <typeparam name="TState">The type of the state passed to the scheduled action.</typeparam>
        /// <param name="state">State passed to the action to be executed.</param>
        /// <param name="action">Action to be executed.</param>
        /// <returns>The disposable object used to cancel the scheduled action (best effort).</returns>
        public IDisposable Schedule<TState>(TState state, Func<IScheduler, TState, IDisposable> action)
        {
            var isCancelled = false;
            var innerDisp = new SerialDisposable { Disposable = Disposable.Empty };

            // On the looper thread the action runs synchronously and its own disposable is
            // returned, so cancelling is then up to that disposable.
            if (_looperId > 0 && _looperId == Java.Lang.Thread.CurrentThread().Id)
            {
                return action(this, state);
            }
            else
            {
                // From any other thread the action is queued on the looper; the flag lets a
                // dispose that happens before the post runs skip the action entirely.
                _handler.Post(() =>
                {
                    if (isCancelled) return;
                    try
                    {
                        // The action's disposable is stored in the serial slot, so disposing the
                        // returned composite also disposes it; if the slot was already disposed,
                        // Rx disposes the new value at once.
                        innerDisp.Disposable = action(this, state);
                    }
                    catch (Exception)
                    {
                    }
                });

                return new CompositeDisposable(
                    Disposable.Create(() => isCancelled = true),
                    innerDisp
                    );
            }
        }

        /// <summary>
        /// Schedules an action to be executed after dueTime.
        /// </summary>
        /// <typeparam name="TState">The type of the state passed to the scheduled action.</typeparam>
        /// <param name="state">State passed to the action to be executed.</param>
        /// <param name="dueTime">Relative time after which to execute the action.</param>
        /// <param name="action">Action to be executed.</param>
        /// <returns>The disposable object used to cancel the scheduled action (best effort).</returns>
        public IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            var isCancelled = false;
            var innerDisp = new SerialDisposable { Disposable = Disposable.Empty };

            // Unlike the immediate overload this always posts, even on the looper thread, and the
            // delay is in whole milliseconds: 15,000 ticks (1.5 ms) divide down to 1 ms.
            _handler.PostDelayed(() =>
            {
                if (isCancelled) return;
                innerDisp.Disposable = action(this, state);
            },
            dueTime.Ticks / TimeSpan.TicksPerMillisecond);

            return new CompositeDisposable(
                Disposable.Create(() => isCancelled = true),
                innerDisp
                );
        }

        /// <summary>
        /// Schedules an action to be executed at dueTime.
        /// </summary>
        /// <typeparam name="TState">The type of the state passed to the scheduled action.</typeparam>
        /// <param name="state">State passed to the action to be executed.</param>
        /// <param name="dueTime">Absolute time at which to execute the action.</param>
        /// <param name="action">Action to be executed.</param>
        /// <returns>The disposable object used to cancel the scheduled action (best effort).</returns>
        public IDisposable Schedule<TState>(TState state, DateTimeOffset dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            // A due time at or before now goes to the immediate overload; a future time becomes a
            // relative delay, so five seconds from now posts with a delay of about 5000 ms.
            if (dueTime <= Now)
                return Schedule<TState>(state, action);
            else
                return Schedule<TState>(state, dueTime - Now, action);
        }

        /// <summary>
        /// Gets the scheduler's notion of current time.
        /// </summary>
        public DateTimeOffset Now => DateTimeOffset.Now;
    }
    
    /// <summary>
    /// Base activity for ViewModel
    /// </summary>
    public class ViewModelActivity<T> : Activity where T : ViewModel
    {
        private IDisposable _messageSubscription;
        private T _viewModel;

        /// <summary>
        /// Keeps bindings referenced for the activity's lifetime; OnDestroy detaches each one and
        /// empties the list.
        /// </summary>
        protected readonly List<Binding> RetainList = new List<Binding>();


        protected ViewModelActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ViewModelActivity() : base()
        {
        }

        /// <summary>
        /// Resolved from the service locator on first use and cached; a null result is not cached,
        /// so the next access tries again.
        /// </summary>
        protected T ViewModel => _viewModel ?? (_viewModel = ServiceLocator.Current.GetInstance<T>());

        protected virtual void OnMessage(string msg)
        {

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel?.ViewCreated();
        }

        protected override void AttachBaseContext(Context context)
        {
            // Replaces the incoming context with one whose configuration copies it but pins
            // FontScale to 1.0, so the system font-size setting does not scale this activity's
            // resources; a context without resources is passed through unchanged.
            Context newOverrideContext = context;
            if (context?.Resources != null)
            {
                Configuration overrideConfiguration = new Android.Content.Res.Configuration(context.Resources.Configuration);
                overrideConfiguration.FontScale = (float)1.0;
                newOverrideContext = Android.App.Application.Context.CreateConfigurationContext(overrideConfiguration);
            }
            base.AttachBaseContext(newOverrideContext);
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (this.ViewModel != null)
            {
                this.ViewModel.ViewAppeared();

                // The subscription is made on every resume and disposed on pause, so OnMessage
                // only receives state strings while the activity is in the foreground, and always
                // on the main looper.
                _messageSubscription = this.ViewModel.StateObservable
                    .ObserveOn(HandlerScheduler.MainThreadScheduler)
                    .Subscribe(OnMessage);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (_messageSubscription != null)
            {
                _messageSubscription.Dispose();
                _messageSubscription = null;
            }
            
            // Called after the subscription is disposed, so messages raised while the view model
            // handles disappearing do not reach OnMessage.
            this.ViewModel?.ViewDisappeared();
        }

        protected override void OnDestroy()
        {
            if (this.RetainList != null)
            {
                foreach (var item in this.RetainList)
                {
                    if (item == null) continue;
                    item.Detach();
                }

                this.RetainList.Clear();
            }

            base.OnDestroy();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            // The result is handed to both the Plugin.Permissions and the Xamarin.Essentials
            // handlers so that pending permission requests made through either library can
            // complete.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }


    /// <summary>
    /// For ViewModelFragment
    /// 자동 resolve를 원하지 않을 시, ViewModelFragment(ViewModel vm)를 통해
    /// ViewModel을 받아 설정이 가능하다.
    /// </summary>
    public class ViewModelFragment<T> : AndroidX.Fragment.App.Fragment where T : ViewModel
    {
        private IDisposable _messageSubscription;
        private ISchedulerService _schedulerService;
        private T _vm;
        protected readonly List<Binding> RetainList = new List<Binding>();

        public ViewModelFragment() : base()
        {
        }

        /// <summary>
        /// When a view model is supplied here, the getter returns it and never consults the host
        /// activity or the locator.
        /// </summary>
        public ViewModelFragment(T viewModel) : base()
        {
            this.ViewModel = viewModel;
        }

        /// <summary>
        /// Resolved lazily and cached; it supplies the main-thread scheduler on which state
        /// messages are observed.
        /// </summary>
        protected ISchedulerService SchedulerService => _schedulerService ?? (_schedulerService = ServiceLocator.Current.GetInstance<ISchedulerService>());
        
        protected T ViewModel
        {
            get
            {
                if (this._vm == null)
                {
                    // A host of type ViewModelFragmentActivity with the same T shares its view
                    // model with the fragment; any other host, or no host yet, falls back to the
                    // locator, and that result is cached for the fragment's lifetime.
                    var activity = this.Activity as ViewModelFragmentActivity<T>;
                    if (activity != null)
                    {
                        this._vm = activity.ViewModel;
                    }
                    else
                    {
                        this._vm = ServiceLocator.Current.GetInstance<T>();
                    }
                }

                return this._vm;
            }

            private set => _vm = value;
        }

        public override void OnResume()
        {
            base.OnResume();
            if (this.ViewModel != null)
            {
                // Any leftover subscription is disposed before it is replaced, so a resume never
                // leaves two subscriptions calling OnMessage.
                this._messageSubscription?.Dispose();
                this._messageSubscription = this.ViewModel.StateObservable
                    .ObserveOn(this.SchedulerService.MainThreadScheduler)
                    .Subscribe(OnMessage);
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            if (_messageSubscription != null)
            {
                _messageSubscription.Dispose();
                _messageSubscription = null;
            }
        }

        public override void OnDestroyView()
        {
            // Bindings are detached when the view is destroyed, not when the fragment is, so a
            // fragment whose view is recreated must add its bindings to the list again.
            if (this.RetainList != null)
            {
                foreach (var item in this.RetainList)
                {
                    if (item == null) continue;
                    item.Detach();
                }

                this.RetainList.Clear();
            }

            base.OnDestroyView();
        }
        protected virtual void OnMessage(string msg)
        {

        }
    }
    

    /// <summary>
    /// For ViewModelFragment
    /// </summary>
    public class ViewModelFragmentActivity<T> : ActivityBase where T : ViewModelBase
    {
        private IDisposable _messageSubscription;
        private ISchedulerService _schedulerService;
        private T _viewModel;
        protected readonly List<Binding> RetainList = new List<Binding>();

        protected ViewModelFragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ViewModelFragmentActivity() : base()
        {
        }

        /// <summary>
        /// The setter lets a subclass supply its own scheduler service before the first resume;
        /// otherwise the service is resolved on first use.
        /// </summary>
        protected ISchedulerService SchedulerService
        {
            get => _schedulerService ?? (_schedulerService = ServiceLocator.Current.GetInstance<ISchedulerService>());
            set => _schedulerService = value;
        }

        public T ViewModel
        {
            // Public so hosted ViewModelFragment instances can share this instance; resolved
            // lazily like the other bases, with a protected setter for supplying one directly.
            get => _viewModel ?? (_viewModel = ServiceLocator.Current.GetInstance<T>());
            protected set => _viewModel = value;
        }
        
        protected virtual void OnMessage(string msg)
        {

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel?.ViewCreated();
        }

        protected override async void OnResume()
        {
            base.OnResume();

            if (this.ViewModel != null)
            {
                this.ViewModel.ViewAppeared();

                // The subscription is in place before the asynchronous appearing work is awaited,
                // so messages the view model raises during that work reach OnMessage.
                _messageSubscription = this.ViewModel.StateObservable
                    .ObserveOn(SchedulerService.MainThreadScheduler)
                    .Subscribe(OnMessage);

                await this.ViewModel.OnViewAppearingAsync();
            }
        }

        protected override async void OnPause()
        {
            base.OnPause();

            if (_messageSubscription != null)
            {
                _messageSubscription.Dispose();
                _messageSubscription = null;
            }

            if (this.ViewModel != null)
            {
                this.ViewModel.ViewDisappeared();
                // ViewDisappeared is called first and OnViewDisappearingAsync is awaited after it;
                // the message subscription is already disposed by then.
                await this.ViewModel.OnViewDisappearingAsync();
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                if (this.RetainList != null)
                {
                    foreach (var item in this.RetainList)
                    {
                        if (item == null) continue;
                        item.Detach();
                    }

                    this.RetainList.Clear();
                }

                base.OnDestroy();
            }
            catch (Exception)
            {
            }
        }
    }
    

    /// <summary>
    /// Hosts a Xamarin.Forms page as a fragment. ViewModel and ContentPage stay null until
    /// ProcessIntent has built them, and subclasses receive the view model through
    /// OnViewModelCreated.
    /// </summary>
    public abstract class ViewModelFormsActivity<T> : ActivityBase where T : ViewModelBase
    {
        public const string ExtraKeyTitle = "extra_key_title";
        public const string ExtraKeyPayload = "extra_key_payload";
        private bool _isResumed;
        /// <summary>
        /// ProcessIntent assigns this before it sets ViewModel, so once that path has set ViewModel
        /// the page is available for the appearing and disappearing calls.
        /// </summary>
        protected ContentPage ContentPage;

        protected readonly List<Binding> RetainList = new List<Binding>();

        protected abstract void OnViewModelCreated(T viewModel);

        /// <summary>
        /// Builds the launch intent for a subclass type; a null or empty title or payload is left
        /// out, so the later GetString on that key returns null.
        /// </summary>
        protected static new Intent CreateIntent(Type type, Context context, string title, string payload)
        {
            var intent = new Intent(context, type);
            if (!string.IsNullOrEmpty(title)) intent.PutExtra(ExtraKeyTitle, title);
            if (!string.IsNullOrEmpty(payload)) intent.PutExtra(ExtraKeyPayload, payload);
           
            return intent;
        }

        public T ViewModel { get; protected set; }
        
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            this.ProcessIntent(this.Intent);
        }
        
        protected override async void OnResume()
        {
            base.OnResume();

            if (this.ViewModel != null)
            {
                // Skipped until ProcessIntent has set ViewModel; the first appearing for a newly
                // built view model is raised inside ProcessIntent instead.
                this.ContentPage.SendAppearing();
                await this.ViewModel.OnViewAppearingAsync();
            }
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();
            // Set after each post-resume and cleared on pause; ProcessIntent waits on this flag
            // before committing the fragment.
            _isResumed = true;
        }

        protected override async void OnPause()
        {
            base.OnPause();
            _isResumed = false;

            if (this.ViewModel != null)
            {
                this.ContentPage.SendDisappearing();
                await this.ViewModel.OnViewDisappearingAsync();
            }
        }

        protected override void OnDestroy()
        {
            if (this.RetainList != null)
            {
                foreach (var item in this.RetainList)
                {
                    item.Detach();
                }

                this.RetainList.Clear();
            }

            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // A new intent delivered to a running instance goes through the same path, which
            // resolves a view model again and replaces the displayed page.
            this.ProcessIntent(intent);
        }

        private void ProcessIntent(Intent intent)
        {
            if (intent == null) return;

            // Resolution, initialisation and page lookup run on a thread-pool task so they do not
            // block the UI thread; an exception here ends in the faulted continuation below.
            Task.Run(async () =>
            {
                var viewModel = ServiceLocator.Current.GetInstance<T>();
                // Reads the payload from the intent parameter, so on OnNewIntent the newly
                // delivered intent is used.
                var payload = intent.Extras?.GetString(ExtraKeyPayload);
                // InitializeAsync receives the payload string, or null when the intent carried
                // none.
                await viewModel.InitializeAsync(payload);

                var asm = Assembly.GetAssembly(typeof(MIDAVO.Digital.Ralvador.Mobile.Core.UI.App));
                // The page type is found by naming convention in the assembly holding the shared
                // Forms App, so CarViewModel becomes CarPage. Replace changes every occurrence,
                // and if no exported type matches, no fragment is committed.
                var pageName = viewModel.GetType().Name.Replace("ViewModel", "Page");
                var pageType = asm.GetExportedTypes().FirstOrDefault(x => string.Equals(x.Name, pageName));

                if (pageType != null && Application is MainApplication mainApplication)
                {
                    // Autofac builds the page, passing this view model to the constructor
                    // parameter named viewModel.
                    var page = mainApplication.Container.Resolve(pageType, new NamedParameter("viewModel", viewModel)) as ContentPage;
                    if (page != null)
                    {
                        this.ContentPage = page;
                        var fragment = page.CreateSupportFragment(this);

                        if (fragment != null)
                        {
                            // Polls every 100 ms until OnPostResume has set the flag, because a
                            // fragment transaction committed after the activity's state has been
                            // saved throws in Android.
                            while (!_isResumed)
                            {
                                await Task.Delay(TimeSpan.FromMilliseconds(100));
                            }

                            // main UI thread
                            await MainThread.InvokeOnMainThreadAsync(async () =>
                            {
                                {
                                    this.SupportFragmentManager.BeginTransaction()
                                        .Replace(Resource.Id.content_frame, fragment)
                                        .Commit();

                                    // The view model is published only after the fragment is
                                    // committed, and only from then on do OnResume and OnPause
                                    // forward appearing and disappearing to it.
                                    this.ViewModel = viewModel;
                                    this.OnViewModelCreated(viewModel);

                                    viewModel.ViewAppeared();
                                 
                                    await viewModel.OnViewAppearingAsync();
                                }
                            });
                        }
                    }
                }
            }).ContinueWith(t =>
            {
                // Runs only when the task faulted: the exception is written to debug output and
                // the activity is finished on the main thread.
                System.Diagnostics.Debug.WriteLine(t.Exception);
                MainThread.BeginInvokeOnMainThread(this.Finish);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
