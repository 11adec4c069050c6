/*
 * Runs membership activation as a two-step form whose fields, Step and ErrorInfo are shared by
 * both commands. ActivateCommand checks the member number and post code locally, calls the server,
 * and on success moves Step from 1 to 2 while keeping every typed value. RegisterCommand then
 * sends the same card, member number and post code with the login details, guarded by
 * ValidateLogin. ErrorInfo holds the single message shown: it is cleared when a server call starts
 * and set by validation or by a failed response. ApplyDefaultValue returns the form to step 1 with
 * empty fields.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using GarvaVia.Resources;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// Membership activation in two steps (layouts ActivateCard1 and ActivateCard2 inside
    /// ActivateCard). Step 1 checks the member number and postal code and activates the membership
    /// card; step 2 registers the login details on the card, stores the returned user and goes on
    /// to the bank-account step.
    /// </summary>
    public class ActivateCardViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts at 1, and only a successful ActivateCommand moves it to 2. GoBack does not reset
        /// it; ApplyDefaultValue does.
        /// </summary>
        private int _step = 1;
        /// <summary>
        /// The text fields start empty rather than null, so MemberNumber.Replace in both commands
        /// has a string to work on.
        /// </summary>
        private string _membershipCardNumber = string.Empty;
        private string _memberNumber = string.Empty;
        private string _postCode = string.Empty;
        private string _email = string.Empty;
        private string _password = string.Empty;
        private string _rePassword = string.Empty;
        private string _mobilePhone = string.Empty;
        private string _errorInfo = string.Empty;
        private RelayCommand _activateCommand;
        private RelayCommand _registerCommand;
        private RelayCommand _backCommand;

        /// <summary>
        /// 1 shows the card step, 2 the login details step.
        /// </summary>
        public int Step
        {
            get { return _step; }
            set { Set(() => Step, ref _step, value); }
        }

        public string MembershipCardNumber
        {
            get { return _membershipCardNumber; }
            set { Set(() => MembershipCardNumber, ref _membershipCardNumber, value); }
        }

        public string MemberNumber
        {
            get { return _memberNumber; }
            set { Set(() => MemberNumber, ref _memberNumber, value); }
        }

        public string PostCode
        {
            get { return _postCode; }
            set { Set(() => PostCode, ref _postCode, value); }
        }

        public string Email
        {
            get { return _email; }
            set { Set(() => Email, ref _email, value); }
        }

        public string Password
        {
            get { return _password; }
            set { Set(() => Password, ref _password, value); }
        }

        public string RePassword
        {
            get { return _rePassword; }
            set { Set(() => RePassword, ref _rePassword, value); }
        }

        public string MobilePhone
        {
            get { return _mobilePhone; }
            set { Set(() => MobilePhone, ref _mobilePhone, value); }
        }

        public string ErrorInfo
        {
            get { return _errorInfo; }
            set { Set(() => ErrorInfo, ref _errorInfo, value); }
        }

        public RelayCommand ActivateCommand
        {
            get
            {
                return DoCommand(ref _activateCommand, async () =>
                {
                    CardManager cardManager = new CardManager();
                    string error;
                    // Only the member number and post code are checked here. On failure the
                    // validator's message is shown, and no loading indicator or server call
                    // follows.
                    if (!cardManager.ValidateCardNumber(MemberNumber, PostCode, out error))
                    {
                        ErrorInfo = error;
                        return;
                    }

                    _loading.Show();
                    ErrorInfo = "";
                    // Spaces are removed only for sending: a typed 1234 5678 goes as 12345678. The
                    // validation above saw the typed text, and PostCode goes unchanged.
                    ActivateCardResponse response = await cardManager.ActivateCard(MembershipCardNumber, MemberNumber.Replace(" ", ""), PostCode);
                    // Hidden before the session check, so the indicator is gone even when that
                    // check ends the command.
                    _loading.Hide();
                    // When the base class reports a wrong session key, the command stops here with
                    // Step unchanged and no message set by this class.
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    if (response.Success)
                    {
                        // Switching the step changes the layout, while the card, member number and
                        // post code stay for RegisterCommand.
                        Step = 2;
                    }
                    else
                    {
                        ErrorInfo = response.Error.Message;
                    }
                });
            }
        }

        public RelayCommand RegisterCommand
        {
            get
            {
                // ValidateLogin is handed to DoCommand along with the action. Each time it runs,
                // it sets ErrorInfo to the first failing rule.
                return DoCommand(ref _registerCommand, async () =>
                {
                    _loading.Show();
                    ErrorInfo = "";
                    CardManager cardManager = new CardManager();
                    // Sends the same stripped member number as activation. RePassword is compared
                    // in ValidateLogin but not sent.
                    RegisterCardResponse response = await cardManager.RegisterCard(MembershipCardNumber, null, MemberNumber.Replace(" ", ""),
                                                                                   Email, Password, MobilePhone, PostCode);
                    _loading.Hide();
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    if (response.Success)
                    {
                        // The registered member is stored, then fills in the bank account as a new
                        // member does (true: coming from registration).
                        BaseApp<User>.Instance.User = response.Data;
                        Navigator.NavigateTo(ViewModelLocator.ActivateCardBankAccountKey, true);
                    }
                    else
                    {
                        ErrorInfo = response.Error.Message;
                    }
                }, ValidateLogin);
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () => Navigator.GoBack());
            }
        }

        public ActivateCardViewModel(IBBLNavigationService navigator, IDialogService dialogService, ILoadingService loading)
        {
            _navigator = navigator;
            _dialog = dialogService;
            _loading = loading;
        }

        /// <summary>
        /// Starts at the card step with an empty form.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            // Reset so that a later visit starts at the card step with no earlier entries or
            // error.
            Step = 1;
            MembershipCardNumber = "";
            MemberNumber = "";
            PostCode = "";
            Email = "";
            Password = "";
            RePassword = "";
            MobilePhone = "";
            ErrorInfo = "";
        }

        /// <summary>
        /// Stops at the first failure, in the order of ValidatePasswordViewModel, after the email.
        /// </summary>
        private bool ValidateLogin()
        {
            // The checks run in a fixed order and the first failure wins. For example, abc with
            // abc passes the match but fails the length rule, abcdef with abcdeg fails the match,
            // and three spaces fail the blank check before either.
            if (!ValidateUtil.IsEmail(Email))
            {
                ErrorInfo = AppResources.LabelUsernameNotValid;
                return false;
            }
            if (string.IsNullOrWhiteSpace(Password))
            {
                ErrorInfo = AppResources.LabelPutYourEmailPassword;
                return false;
            }
            // An exact, case-sensitive comparison. It runs before the length check, so a short,
            // mismatched pair reports the mismatch.
            if (Password != RePassword)
            {
                ErrorInfo = AppResources.LabelPasswordNotMatch;
                return false;
            }
            if (!ValidateUtil.IsValidPassword(Password))
            {
                ErrorInfo = AppResources.LabelPasswordLengthRequirement;
                return false;
            }
            return true;
        }
    }
}
