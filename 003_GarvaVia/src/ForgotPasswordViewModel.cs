/*
 * Handles a password reset request by user name, which must be an email address. ValidateField
 * checks the name and writes the reason for any rejection to ErrorInfo. The command reports the
 * click, clears the error and sends the request, then shows a thank-you dialog or the server's
 * error message. ApplyDefaultValue clears the form each time the screen opens.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using GalaSoft.MvvmLight.Views;
using Keen;

namespace GarvaVia
{
    public class ForgotPasswordViewModel : BaseViewModel
    {
        public const string USERNAME_PROPERTY = "UserName";

        private string _userName = string.Empty;
        private string _errorInfo = string.Empty;
        /// <summary>
        /// Starts true and is set true again only in ApplyDefaultValue.
        /// </summary>
        private bool _resetButtonEnable = true;
        RelayCommand _resetPasswordCommand;
        RelayCommand _backCommand;

        public string UserName
        {
            get { return _userName; }
            set { Set(() => UserName, ref _userName, value); }
        }

        public string ErrorInfo
        {
            get { return _errorInfo; }
            set { Set(() => ErrorInfo, ref _errorInfo, value); }
        }

        public bool ResetButtonEnable
        {
            get { return _resetButtonEnable; }
            set { Set(() => ResetButtonEnable, ref _resetButtonEnable, value); }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () => Navigator.GoBack());
            }
        }

        public RelayCommand ForgotPasswordCommand
        {
            get
            {
                // ValidateField is handed to DoCommand together with the action. Because it writes
                // ErrorInfo while checking, any call to it can change the message shown.
                return DoCommand(ref _resetPasswordCommand, async () =>
                {
                    // Send keen
                    KeenManager.Keen.SendScreenBehavior("PageMainMenu_Login_ForgotPassword", null, null,
                        Resources.AppResources.ButtonResetPassword, null, "Click", null, null);

                    _loading.Show();
                    // Clears the last error so that a retry shows only the new outcome.
                    ErrorInfo = "";
                    UserManager userManager = new UserManager();
                    ForgotPasswordResponse response = await userManager.ForgotPassword(UserName);
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    if (response.Success)
                    {
                        // The thank-you text is the dialog's title with an empty message, and
                        // closing the dialog does nothing else.
                        await Dialog.ShowError(String.Empty, Resources.AppResources.LabelThankYou, "OK", () =>
                        {
                        });                        
                    }
                    else
                    {
                        // A failed reply shows the server's own error text.
                        ErrorInfo = response.Error.Message;
                    }

                    _loading.Hide();
                }, ValidateField);
            }
        }
        public ForgotPasswordViewModel(IBBLNavigationService navigator, IDialogService dialog, ILoadingService loading)
        {
            _navigator = navigator;
            _dialog = dialog;
            _loading = loading;
        }
        /// <summary>
        /// Clears the name and the error and enables the button again.
        /// </summary>
        public override async void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            UserName = "";
            ErrorInfo = "";
            ResetButtonEnable = true;
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("PageMainMenu_Login_ForgotPassword", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }

        /// <summary>
        /// Checks for emptiness before format, so IsEmail never receives a null or empty name. An
        /// empty name asks for an email, and a non-empty name that IsEmail rejects gets the
        /// not-valid message. Returns true only when both checks pass.
        /// </summary>
        private bool ValidateField()
        {
            if (String.IsNullOrEmpty(UserName))
            {
                ErrorInfo = Resources.AppResources.LabelPutYourEmail;
                return false;
            }
            if (!ValidateUtil.IsEmail(UserName))
            {
                ErrorInfo = Resources.AppResources.LabelUsernameNotValid;
                return false;
            }

            return true;
        }
    }
}
