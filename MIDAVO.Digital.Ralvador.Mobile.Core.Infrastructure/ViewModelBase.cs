/*
 * Base view model that filters view signals and manages a container of subscriptions for each
 * appearance. The two Signal methods store the last signal in _signalState and ignore a repeat of
 * it, so only alternating signals reach the overridable OnView hooks. OnViewAppearingAsync
 * disposes any live CompositeDisposable and creates a fresh one. OnViewDisappearingAsync disposes
 * it and leaves it null until the next appearance.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure.Internal;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

public abstract class ViewModelBase : ObservableObject, INavigatable
{
    public const string StateIdle = "StateIdle";
    protected readonly INavigationManager NavigationManager;

    /// <summary>
    /// A BehaviorSubject replays its latest value, so a subscriber that arrives later still
    /// receives the current state, which is StateIdle at first.
    /// </summary>
    protected readonly BehaviorSubject<string> Notifier = new(StateIdle);
    protected CompositeDisposable CompositeDisposable = new();
    private SignalState _signalState = SignalState.Undefined;

    protected ViewModelBase(INavigationManager navigationManager)
    {
        NavigationManager = navigationManager;
    }

    public IObservable<string> StateObservable => Notifier;

    public virtual Task InitializeAsync(string payload)
    {
        return Task.CompletedTask;
    }

    public async Task SignalViewAppearingAsync()
    {
        // For example, the sequence Appeared, Appeared, Disappeared runs OnViewAppearingAsync once
        // and OnViewDisappearingAsync once.
        if (_signalState == SignalState.ViewAppeared) return;
        _signalState = SignalState.ViewAppeared;

        await OnViewAppearingAsync();
    }

    public async Task SignalViewDisappearingAsync()
    {
        if (_signalState == SignalState.ViewDisappeared) return;
        _signalState = SignalState.ViewDisappeared;

        await OnViewDisappearingAsync();
    }

    public virtual void ViewAppeared()
    {
    }

    public virtual void ViewDisappeared()
    {
    }

    public virtual Task OnViewAppearingAsync()
    {
        if (CompositeDisposable is { IsDisposed: false })
        {
            CompositeDisposable.Dispose();
            CompositeDisposable = null;
        }

        // Subscriptions added by an override before it calls this base method go into the old
        // container and are disposed here.
        CompositeDisposable = new CompositeDisposable();

        return Task.CompletedTask;
    }

    public virtual Task OnViewDisappearingAsync()
    {
        if (CompositeDisposable is { IsDisposed: false })
        {
            CompositeDisposable.Dispose();
            CompositeDisposable = null;
        }

        return Task.CompletedTask;
    }

    public virtual void ViewCreated()
    {
    }
}
