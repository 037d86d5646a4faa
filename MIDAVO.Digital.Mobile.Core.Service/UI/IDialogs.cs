using System.Threading;
using System.Threading.Tasks;

namespace MIDAVO.Digital.Mobile.Core.Service.UI
{
    /// <summary>
    /// Dialogs, loading indicators and toasts shown to the user.
    /// </summary>
    public interface IDialogs
    {
        void ShowLoading();
        
        /// <summary>
        /// A loading indicator with a text message.
        /// </summary>
        void ShowLoading(string message);

        /// <summary>
        /// Overall handling of loading dialog
        /// </summary>
        void ShowLoading(CancellationToken token);

        /// <summary>
        /// Overall handling of loading dialog
        /// </summary>
        void HideLoading();

        /// <summary>
        /// Displays a confirmation dialog.
        /// </summary>
        /// <param name="title">The dialog title.</param>
        /// <param name="message">The dialog message.</param>
        /// <param name="okText">The capture of the OK button.</param>
        /// <param name="cancelText">The capture of the Cancel button.</param>
        /// <returns>The asynchronous task; <c>true</c>, if answered with OK, else <c>false</c>.</returns>
        Task<bool> ConfirmAsync(string title, string message, string okText, string cancelText);

        /// <summary>
        /// Awaitable alert, so the caller can wait until the user dismisses it.
        /// </summary>
        Task AlertAsync(string title, string message);

        /// <summary>
        /// An alert that the caller does not wait on.
        /// </summary>
        void Alert(string message);

        void Toast(string message);

        /// <summary>
        /// A toast carrying one action button that runs the given action.
        /// </summary>
        void Toast(string message, System.Action action, string actionTitle);

        /// <summary>
        /// Displays an action sheet containing the choices. 
        /// The user can take action from the provided buttons, but only one can win.
        /// </summary>
        /// <param name="title">An optional title for display </param>
        /// <param name="cancel">Button you provide to be used to cancel the dialog (can be `null`)</param>
        /// <param name="buttons">Extra buttons to display.</param>
        /// <returns>The asynchronous task providing the selected value.</returns>
        Task<string> ActionSheetAsync(string title, string cancel, params string[] buttons);
    }
}
