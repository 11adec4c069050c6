/*
 * Sends every core dialog, error and multi-line alert to the one Answer delegate, which gets the
 * title, message and button texts and returns the index of the pressed button; callbacks then run
 * at once on the calling thread, and each returned task is already complete.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using GarvaVia.Interface;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// Every dialog the core opens goes to Answer (title, message, button texts), which returns the
    /// index of the button pressed; the callbacks then run with that answer.
    /// </summary>
    public class DialogService : IDialogService, IWebViewDialog, IMultiLineAlert
    {
        /// <summary>
        /// Presses the first button by default, so a confirm dialog counts as confirmed until the
        /// host sets its own delegate.
        /// </summary>
        public Func<string, string, string[], int> Answer { get; set; } = (title, message, buttons) => 0;

        public Task ShowError(string message, string title, string buttonText, Action afterHideCallback)
        {
            return ShowMessage(message, title, buttonText, afterHideCallback);
        }

        public Task ShowError(Exception error, string title, string buttonText, Action afterHideCallback)
        {
            return ShowMessage(error.Message, title, buttonText, afterHideCallback);
        }

        public Task ShowMessage(string message, string title)
        {
            return ShowMessage(message, title, null, null);
        }

        public Task ShowMessage(string message, string title, string buttonText, Action afterHideCallback)
        {
            // The answer is ignored because there is only one button; a null button text becomes
            // "OK".
            Answer(title, message, new[] { buttonText ?? "OK" });
            afterHideCallback?.Invoke();
            return Task.CompletedTask;
        }

        public Task<bool> ShowMessage(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback)
        {
            // Index 0 is the confirm button, so only an answer of 0 confirms; if Answer returns 1,
            // both the callback and the task get false.
            bool confirmed = Answer(title, message, new[] { buttonConfirmText ?? "OK", buttonCancelText ?? "Avbryt" }) == 0;
            afterHideCallback?.Invoke(confirmed);
            return Task.FromResult(confirmed);
        }

        public Task ShowMessageBox(string message, string title)
        {
            return ShowMessage(message, title);
        }

        public void Error(string title, string[] message, string[] colors, string buttonTitle = "Ok")
        {
            // The message lines are joined with newlines into one message; the colors are not
            // passed on.
            Answer(title, string.Join(Environment.NewLine, message), new[] { buttonTitle });
        }
    }
}
