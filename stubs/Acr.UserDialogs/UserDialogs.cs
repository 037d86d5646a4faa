// Stand-in of Acr.UserDialogs for this machine: nothing is drawn; each dialog, toast and
// loading indicator is recorded in DialogLog, where a launcher can print it and answer the
// dialogs that wait for a button. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public int? AndroidStyleId { get; set; }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public int? AndroidStyleId { get; set; }
    }

    public class ToastAction
    {
        public string Text { get; set; }
        public Action Action { get; set; }
    }

    public class ToastConfig
    {
        public ToastConfig(string message) => Message = message;
        public string Message { get; }
        public ToastAction Action { get; set; }
    }

    /// <summary>
    /// One dialog as the user would have seen it. Answer stays null until a button is chosen.
    /// </summary>
    public class ShownDialog
    {
        internal readonly TaskCompletionSource<string> Reply = new TaskCompletionSource<string>();

        public string Kind { get; internal set; }
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public string[] Buttons { get; internal set; } = Array.Empty<string>();
        public int? StyleId { get; internal set; }
        public string Answer { get; internal set; }
        internal Action<string> OnAnswer { get; set; }

        public override string ToString() =>
            $"[{Kind}] {Title} {Message} {string.Join(" ", Buttons.Select(b => $"<{b}>"))}".Replace("  ", " ");
    }

    /// <summary>
    /// Everything the app showed, in order, and the loading indicator's state.
    /// </summary>
    public static class DialogLog
    {
        private static readonly List<ShownDialog> Items = new List<ShownDialog>();

        public static event Action<ShownDialog> Shown;

        public static string Loading { get; internal set; }

        public static IReadOnlyList<ShownDialog> All
        {
            get { lock (Items) return Items.ToList(); }
        }

        /// <summary>
        /// Dialogs that wait for a button (not closed by the app).
        /// </summary>
        public static IReadOnlyList<ShownDialog> Pending
        {
            get { lock (Items) return Items.Where(x => x.Buttons.Length > 0 && x.Answer == null && !x.Reply.Task.IsCanceled).ToList(); }
        }

        /// <summary>
        /// Chooses <paramref name="button"/> on the oldest open dialog that has it; false if none has.
        /// </summary>
        public static bool Answer(string button)
        {
            ShownDialog dialog;
            lock (Items)
            {
                dialog = Items.FirstOrDefault(x => x.Answer == null && !x.Reply.Task.IsCanceled && x.Buttons.Any(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase)));
                if (dialog == null)
                {
                    return false;
                }

                dialog.Answer = dialog.Buttons.First(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase));
            }

            dialog.OnAnswer?.Invoke(dialog.Answer);
            dialog.Reply.TrySetResult(dialog.Answer);
            return true;
        }

        public static void Clear()
        {
            lock (Items) Items.Clear();
            Loading = null;
        }

        internal static ShownDialog Add(ShownDialog dialog)
        {
            lock (Items) Items.Add(dialog);
            Shown?.Invoke(dialog);
            return dialog;
        }
    }

    public interface IProgressDialog
    {
        int PercentComplete { get; set; }
        void Hide();
    }

    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        IDisposable Alert(string message, string title = null, string okText = null);
        IDisposable Alert(AlertConfig config);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        IProgressDialog Progress(string title = null);
        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        IDisposable Toast(ToastConfig config);
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogs();

        /// <summary>The activity dialogs show over (the Android part's start-up call).</summary>
        public static Func<Android.App.Activity> TopActivity { get; private set; }

        public static void Init(Func<Android.App.Activity> topActivityFactory) => TopActivity = topActivityFactory;

        public void ShowLoading(string title = null) => DialogLog.Loading = title ?? "Loading";

        public void HideLoading() => DialogLog.Loading = null;

        public IDisposable Alert(string message, string title = null, string okText = null) =>
            Alert(new AlertConfig { Message = message, Title = title, OkText = okText ?? "Ok" });

        public IDisposable Alert(AlertConfig config)
        {
            var closing = new CancellationTokenSource();
            AlertAsync(config, closing.Token);
            return new Closer(closing.Cancel);
        }

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null) =>
            Open("Alert", config.Title, config.Message, config.AndroidStyleId, cancelToken, config.OkText);

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null) =>
            AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText ?? "Ok" }, cancelToken);

        /// <summary>
        /// A progress dialog takes the loading indicator's place in DialogLog, with its percentage.
        /// </summary>
        public IProgressDialog Progress(string title = null)
        {
            var dialog = new ProgressDialog(title);
            dialog.PercentComplete = 0;
            return dialog;
        }

        public async Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null) =>
            config.OkText == await Open("Confirm", config.Title, config.Message, config.AndroidStyleId, cancelToken, config.OkText, config.CancelText);

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            var all = buttons.Concat(new[] { destructive, cancel }).Where(x => x != null).ToArray();
            return Open("ActionSheet", title, null, null, cancelToken, all);
        }

        /// <summary>
        /// The dismissTimer argument is ignored in this stub, while in Acr.UserDialogs it sets how
        /// long the toast stays on screen.
        /// </summary>
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null) => Toast(new ToastConfig(title));

        public IDisposable Toast(ToastConfig config)
        {
            var buttons = config.Action != null ? new[] { config.Action.Text } : Array.Empty<string>();
            DialogLog.Add(new ShownDialog { Kind = "Toast", Message = config.Message, Buttons = buttons, OnAnswer = _ => config.Action?.Action?.Invoke() });
            // Disposing this result does nothing here, and the toast stays in DialogLog, whereas
            // in Acr.UserDialogs disposing the returned object dismisses the toast.
            return new Closer();
        }

        private static Task<string> Open(string kind, string title, string message, int? styleId, CancellationToken? cancelToken, params string[] buttons)
        {
            var dialog = DialogLog.Add(new ShownDialog { Kind = kind, Title = title, Message = message, StyleId = styleId, Buttons = buttons });
            cancelToken?.Register(() => dialog.Reply.TrySetCanceled());
            return dialog.Reply.Task;
        }

        private class ProgressDialog : IProgressDialog
        {
            private readonly string _title;
            private int _percentComplete;

            public ProgressDialog(string title) => _title = title;

            public int PercentComplete
            {
                get => _percentComplete;
                set
                {
                    _percentComplete = value;
                    DialogLog.Loading = $"{_title} {value}%";
                }
            }

            public void Hide() => DialogLog.Loading = null;
        }

        private class Closer : IDisposable
        {
            private readonly Action _close;

            public Closer(Action close = null) => _close = close;

            public void Dispose() => _close?.Invoke();
        }
    }
}
