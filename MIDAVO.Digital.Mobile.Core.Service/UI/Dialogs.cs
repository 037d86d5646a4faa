/*
 * Forwards each IDialogs call to the shared UserDialogs.Instance, wrapping the arguments in the
 * config objects the library expects. The two protected style ids stay null unless a subclass sets
 * them. They are passed as AndroidStyleId on confirmations and alerts only, while toasts, loading
 * indicators and action sheets use the library's defaults.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace MIDAVO.Digital.Mobile.Core.Service.UI
{
    /// <summary>
    /// IDialogs over Acr.UserDialogs. A platform may set the dialog styles: the first for
    /// alerts, the second for confirmations.
    /// </summary>
    public class Dialogs : IDialogs
    {
        /// <summary>
        /// Read at each call, so a value a subclass sets applies to every later alert; null keeps
        /// the library's default style.
        /// </summary>
        protected int? AlertAndroidStyleId { get; set; }

        protected int? ConfirmAndroidStyleId { get; set; }

        public void ShowLoading()
        {
            UserDialogs.Instance.ShowLoading();
        }

        public void ShowLoading(string message)
        {
            UserDialogs.Instance.ShowLoading(message);
        }

        /// <summary>
        /// The indicator stays until the token is cancelled.
        /// </summary>
        public void ShowLoading(CancellationToken token)
        {
            UserDialogs.Instance.ShowLoading();
            // Register runs HideLoading when the token is cancelled, or at once if it already is;
            // with CancellationToken.None the indicator stays until HideLoading is called.
            token.Register(HideLoading);
        }

        public void HideLoading()
        {
            UserDialogs.Instance.HideLoading();
        }

        public Task<bool> ConfirmAsync(string title, string message, string okText, string cancelText)
        {
            return UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
            {
                Title = title, Message = message, OkText = okText, CancelText = cancelText, AndroidStyleId = ConfirmAndroidStyleId
            });
        }

        public Task AlertAsync(string title, string message)
        {
            return UserDialogs.Instance.AlertAsync(new AlertConfig { Title = title, Message = message, AndroidStyleId = AlertAndroidStyleId });
        }

        public void Alert(string message)
        {
            UserDialogs.Instance.Alert(new AlertConfig { Message = message, AndroidStyleId = AlertAndroidStyleId });
        }

        public void Toast(string message)
        {
            UserDialogs.Instance.Toast(message);
        }

        public void Toast(string message, Action action, string actionTitle)
        {
            // The action runs when the toast's button, titled actionTitle, is tapped.
            UserDialogs.Instance.Toast(new ToastConfig(message) { Action = new ToastAction { Text = actionTitle, Action = action } });
        }

        public Task<string> ActionSheetAsync(string title, string cancel, params string[] buttons)
        {
            // No destructive button and no cancellation token; the task yields the text of the
            // chosen button.
            return UserDialogs.Instance.ActionSheetAsync(title, cancel, null, null, buttons);
        }
    }
}
