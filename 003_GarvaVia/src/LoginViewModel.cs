using System;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Implementation;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using GarvaVia.ViewModel;

namespace GarvaVia
{
    /// <summary>
    /// Username and password login, the path beside the Is3 sign-in. An activated member goes on
    /// as after an Is3 login (ActivatedUserState); a member whose card is not activated yet is sent
    /// to the card activation.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        private string _userName = string.Empty;
        private string _password = string.Empty;
        private string _errorInfo = string.Empty;
        RelayCommand _loginCommand;
        RelayCommand _forgotPasswordCommand;
        RelayCommand _backCommand;

        public string UserName
        {
            get { return _userName; }
            set { Set(() => UserName, ref _userName, value); }
        }

        public string Password
        {
            get { return _password; }
            set { Set(() => Password, ref _password, value); }
        }

        public string ErrorInfo
        {
            get { return _errorInfo; }
            set { Set(() => ErrorInfo, ref _errorInfo, value); }
        }

        public RelayCommand LoginCommand
        {
            get
            {
                return DoCommand(ref _loginCommand, async () =>
                {
                    _loading.Show();
                    ErrorInfo = "";
                    UserManager userManager = new UserManager();
                    LoginResponse response = await userManager.Login(UserName, Password);
                    _loading.Hide();

                    // A failed login shows the server's message inline.
                    if (!response.Success)
                    {
                        ErrorInfo = response.Error.Message;
                        return;
                    }

                    // Member calls are authorised by the session's token, as after an Is3 sign-in.
                    BaseApp<User>.Instance.Is3IdToken = response.Data.Token;
                    if (response.Data.User.IsActivated)
                    {
                        new LoginContext(new ActivatedUserState()) { User = response.Data.User }.Request();
                    }
                    else
                    {
                        Navigator.NavigateTo(ViewModelLocator.ActivateMembershipKey);
                    }
                }, ValidateField);
            }
        }

        public RelayCommand ForgotPasswordCommand
        {
            get
            {
                return DoCommand(ref _forgotPasswordCommand, () => Navigator.NavigateTo(ViewModelLocator.ForgotPasswordKey));
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () => Navigator.GoBack());
            }
        }

        public LoginViewModel(IBBLNavigationService navigator, IDialogService dialog, ILoadingService loading)
        {
            _navigator = navigator;
            _dialog = dialog;
            _loading = loading;
        }

        /// <summary>
        /// Clears the form each time the screen is set up.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            UserName = "";
            Password = "";
            ErrorInfo = "";
        }

        /// <summary>
        /// An empty field gets the "put your email and password" text, an invalid email the "not
        /// valid" text.
        /// </summary>
        private bool ValidateField()
        {
            if (String.IsNullOrEmpty(UserName) || String.IsNullOrEmpty(Password))
            {
                ErrorInfo = AppResources.LabelPutYourEmailPassword;
                return false;
            }
            if (!ValidateUtil.IsEmail(UserName))
            {
                ErrorInfo = AppResources.LabelUsernameNotValid;
                return false;
            }
            return true;
        }
    }
}
