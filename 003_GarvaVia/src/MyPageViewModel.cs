/*
 * Backs the profile screen: it loads the signed-in user's profile, IS3 identity data, payout card
 * and household birth-year rows, switches between View and Edit mode, validates and saves edits,
 * and navigates to related screens. ApplyDefaultValue clones the app-wide
 * BaseApp<User>.Instance.User into Model and keeps a second copy in OldUser, which CancelCommand
 * restores from. GetUserProfile, SaveUser and UpdateUserAfterChangeLogin replace the app-wide
 * user, and ReloadIS3Data writes IS3 names, contact data and birth date into it. The rows in
 * ListAntalViewModel are rebuilt from Model.NewBirthYearResidents or resized from the Residents
 * text, then copied back into Model just before the update request. Card edits go through
 * BankAccountCardNumber, and SaveUser calls SaveCreditCard only when that text differs from
 * _existingCardNumber.
 */
#region Using Directives

using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Interface;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using GarvaVia.ViewModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

#endregion

namespace GarvaVia
{
    public class MyPageViewModel : BaseViewModel<User>, IBirthYearResidentParent
    {
        #region Const
        /// <summary>
        /// Blank template that ResetError copies over _errorUser to clear every field error in one
        /// call; being static, one instance is shared by all view models of this type.
        /// </summary>
        private static readonly User EmptyUser = new User();
        #endregion

        #region Field
        private string _txtHeaderText = string.Empty;
        /// <summary>
        /// Text bound to the payout card input; SaveUser and VerifyUser compare it with
        /// _existingCardNumber to detect an edit.
        /// </summary>
        private string _bankAccountCardNumber;
        private string _txtConfirmPassword;
        private string _txtErrorConfirmPass;
        private string _txtErrorBirthDay;
        private string _lblAddBankAccount;
        private string _txtPassword;
        private string _firstName;
        private string _lastName;
        private string _mobilePhone;
        private string _email;

        private RelayCommand _updateProfileCommand;
        private RelayCommand<bool> _updatePushCommand;
        private RelayCommand _bonusCommand;
        private RelayCommand _loadBirthYearCommand;
        private RelayCommand _addMoreBirthYearCommand;
        private RelayCommand<ResidentBirthDateViewModel> _deleteBirthYearCommand;
        private RelayCommand<CreditCard> _deleteCreditCardCommand;
        private RelayCommand _logoutCommand;
        private RelayCommand _portalCommand;
        private RelayCommand _changeLoginCommand;
        private RelayCommand _editCommand;
        private RelayCommand _medlemskortCommand;
        private RelayCommand _addAccountCommand;
        private RelayCommand _getUserProfile;
        private RelayCommand _cancelCommand;
        private RelayCommand _backCommand;
        private RelayCommand<Action<bool>> _saveCommand;
        /// <summary>
        /// Snapshot of the user taken in ApplyDefaultValue and refreshed in SaveUser; CancelCommand
        /// restores Model from it, and its Password is the old password that SaveCommand sends.
        /// </summary>
        private User _oldUser;
        /// <summary>
        /// Per-field validation messages shown by the view; ApplyDefaultValue assigns a new User
        /// here and ResetError clears it from EmptyUser.
        /// </summary>
        private User _errorUser;
        /// <summary>
        /// Starts in View; EditCommand switches to Edit, while CancelCommand and a successful
        /// SaveUser switch back to View.
        /// </summary>
        private FormMode _formMode = FormMode.View;
        /// <summary>
        /// The card treated as the payout card, taken from the first entry of _listCards;
        /// SaveCreditCard returns null without a server call while this is null.
        /// </summary>
        private CreditCard _bankAccountCard;
        private DateTime _dob;
        /// <summary>
        /// Cards from LoadCreditCard, padded there to at least two entries; SaveCreditCard replaces
        /// the list with the server's list when the save succeeds.
        /// </summary>
        private List<CreditCard> _listCards;
        /// <summary>
        /// Last card number known to be stored; ResetCreditCard puts it back into the input, and
        /// EditCommand captures the input here when editing starts.
        /// </summary>
        private string _existingCardNumber;
        /// <summary>
        /// One UserManager, created in the constructor, serves every profile, password and IS3 call
        /// of this instance.
        /// </summary>
        private UserManager _userManager;
        #endregion
        #region Property
        /// <summary>
        /// One row view model per household birth year; the code in this class adds and removes
        /// rows in place, so a bound view keeps the same collection instance.
        /// </summary>
        public RangeUpdateCollection<ResidentBirthDateViewModel> ListAntalViewModel { get; set; }

        /// <summary>
        /// This property used to sync between BirthYearResidentViewModel and ViewModel 
        /// </summary>
        public RangeUpdateCollection<ResidentBirthDateViewModel> ListBirthYearResidentModel
        {
            // Returns the same collection object as ListAntalViewModel, so rows read through
            // either property are shared.
            get
            {
                return ListAntalViewModel;
            }
        }
        /// <summary>
        /// Resolved from the ServiceLocator on every access rather than held in a field.
        /// </summary>
        public CreditCardManager CreditCardManager { get { return ServiceLocator.Current.GetInstance<CreditCardManager>(); } }

        public RelayCommand PortalCommand
        {
            get
            {
                // Any open edit is cancelled first so unsaved changes are discarded, then the
                // ExternalLink page gets the company portal URL; when UserManager.Company is null
                // the parameter passed is null.
                return DoCommand(ref _portalCommand, () =>
                {
                    if (FormMode == FormMode.Edit)
                    {
                        CancelCommand.Execute(null);
                    }

                    Navigator.NavigateTo("ExternalLink", UserManager.Company?.PortalUrl);
                });
            }
        }
        /// <summary>
        /// Resolved from the ServiceLocator on every access, like CreditCardManager.
        /// </summary>
        public IMultiLineAlert MultiLineAlert { get { return ServiceLocator.Current.GetInstance<IMultiLineAlert>(); } }

        public RelayCommand<bool> UpdatePushCommand
        {
            get
            {
                // Each toggle creates a new PushManager and sends the switch state; the call's
                // result is not inspected here.
                return DoCommand(ref _updatePushCommand, async (isOn) =>
                    {

                        PushManager mgr = new PushManager();
                        await mgr.UpdatePushMessage(isOn);
                    });
            }
        }

        public User OldUser
        {
            get
            {
                return _oldUser;
            }
            set
            {
                // MvvmLight's Set stores the value and raises PropertyChanged only when it differs
                // from the current one.
                Set<User>(() => OldUser, ref _oldUser, value);
            }
        }

        public string MobilePhone
        {
            get
            {
                return _mobilePhone;
            }
            set
            {
                // Unlike the Set-based properties, these setters raise PropertyChanged on every
                // assignment, even when the value is unchanged.
                _mobilePhone = value;
                RaisePropertyChanged(() => MobilePhone);
            }
        }
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                RaisePropertyChanged(() => Email);
            }
        }
        public DateTime DateOfBirth
        {
            get
            {
                return _dob;
            }
            set
            {
                _dob = value;
                RaisePropertyChanged(() => DateOfBirth);
            }
        }
        public User ErrorUser
        {
            get
            {
                // When the field is null the getter hands out a new empty User that is not stored,
                // so each such read gets a different object.
                if (_errorUser == null)
                    return new User();
                return _errorUser;
            }
            set
            {
                Set<User>(() => ErrorUser, ref _errorUser, value);
            }
        }

        public FormMode FormMode
        {
            get
            {
                return _formMode;
            }
            set
            {
                Set<FormMode>(() => FormMode, ref _formMode, value);
            }
        }
        /// <summary>
        /// Text of header menu
        /// </summary>
        public string HeaderText
        {
            get
            {
                return _txtHeaderText;
            }
            set
            {
                Set<string>(() => HeaderText, ref _txtHeaderText, value);

            }
        }
        public string LabelAddBankAccount
        {
            get
            {
                return _lblAddBankAccount;
            }
            set
            {
                Set<string>(() => LabelAddBankAccount, ref _lblAddBankAccount, value);
            }
        }

        public string ConfirmPassword
        {
            get
            {
                // Reads and writes Model.ConfirmPassword directly and raises no PropertyChanged,
                // so code that clears it does not notify the view through this property.
                return Model.ConfirmPassword;
            }
            set
            {
                Model.ConfirmPassword = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value; RaisePropertyChanged(() => FirstName);
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                _lastName = value; RaisePropertyChanged(() => LastName);

            }
        }

        public string Password
        {
            get
            {
                // Same pass-through to Model as ConfirmPassword; VerifyUser compares
                // Model.Password with both ConfirmPassword and OldUser.Password.
                return Model.Password;
            }
            set
            {
                Model.Password = value;
            }
        }

        public string ErrorConfirmPassword
        {
            get
            {
                return _txtErrorConfirmPass;
            }
            set
            {
                Set<string>(() => ErrorConfirmPassword, ref _txtErrorConfirmPass, value);


            }
        }
        public string ErrorDateOfBirth
        {
            get
            {
                return _txtErrorBirthDay;
            }
            set
            {
                Set<string>(() => ErrorDateOfBirth, ref _txtErrorBirthDay, value);
            }
        }
        public RelayCommand ChangeLoginCommand
        {
            get
            {
                // The callback passed with the ChangeLogin navigation first pushes the fresh IS3
                // data to the server and only then reloads the profile, so the reload returns the
                // updated values; dominant loading covers both awaited calls.
                return DoCommand(ref _changeLoginCommand, async () =>
                {
                    Navigator.NavigateTo("ChangeLogin", new Action(async () =>
                    {
                        // Show loading dominantly for all features until load login done.
                        Loading.ShowDominantly();

                        await UpdateUserAfterChangeLogin();
                        await GetUserProfile();

                        Loading.HideDominantly();
                    }));
                });
            }
        }

        public RelayCommand MedlemskortCommand
        {
            get
            {
                return DoCommand(ref _medlemskortCommand, () =>
                {
                    Navigator.NavigateTo("MembershipCard");
                });
            }
        }

        public RelayCommand LogoutCommand
        {
            get
            {
                // Any open edit is cancelled before logout starts; the loading indicator is shown
                // here and IS3Logout is called with false.
                return DoCommand(ref _logoutCommand, () =>
                {
                    if (FormMode == FormMode.Edit)
                    {
                        CancelCommand.Execute(null);
                    }

                    Loading.Show();
                    IS3Logout(false);
                });
            }
        }

        public string BankAccountCardNumber
        {
            get
            {
                return _bankAccountCardNumber;
            }
            set
            {
                Set<string>(() => BankAccountCardNumber, ref _bankAccountCardNumber, value);
            }
        }
        /// <summary>
        /// Command for saving the profile
        /// </summary>
        public RelayCommand<Action<bool>> SaveCommand
        {
            get
            {
                // The Action<bool> callback is told true as soon as validation passes, before any
                // server call, and false when validation fails; it is never told whether the save
                // itself succeeded.
                return DoCommand(ref _saveCommand, async (Action<bool> action) =>
                {
                    // reset error before checking
                    ResetError();
                    // VerifyUser fills ErrorUser, ErrorConfirmPassword and row errors, may show a
                    // dialog, and may reset the card input.
                    if (VerifyUser())
                    {
                        action?.Invoke(true);

                        // The indicator shown here is hidden later by UpdateUserProfile or by the
                        // password-failure branch.
                        _loading.Show();
                        // if user maked BankAccountNumber is empty ->delete it
                        if (string.IsNullOrEmpty(BankAccountCardNumber) && _listCards.Count > 0)
                        {
                            // An emptied input while cards are held runs the delete command on the
                            // first card, which promotes the next card to payout, updates the
                            // button label and resets the input text.
                            DeleteCreditCardCommand.Execute(_listCards[0]);
                        }
                        //if user maked BankAccountNumber is not empty ->add it
                        if (!string.IsNullOrEmpty(BankAccountCardNumber) && _listCards.Count == 0)
                        {
                            // With no cards held, a non-empty input is added to the local list as
                            // a payout entry.
                            _listCards.Add(new CreditCard()
                            {
                                CardNumber = BankAccountCardNumber,
                                IsPayoutAccount = true
                            });
                        }

                        // A non-empty ConfirmPassword means a password change: it is sent first,
                        // and the profile update runs only if the server accepts the new password.
                        if (!string.IsNullOrEmpty(ConfirmPassword))
                        {
                            UpdatePasswordRequest request = new UpdatePasswordRequest();
                            // VerifyUser has already required ConfirmPassword to equal
                            // Model.Password, so either value is the new password.
                            request.OldPass = OldUser.Password;
                            request.NewPass = ConfirmPassword;
                            UpdatePasswordResponse response = await _userManager.UpdateUserPassword(request);
                            // A session-key problem ends the save here; IsSessionKeyNotCorrect
                            // handles the response.
                            if (IsSessionKeyNotCorrect(response)) { return; }
                            if (response.Success)
                            {
                                // Save profile when change passworld sucesss otherwise ignore update profile 
                                await UpdateUserProfile(_userManager);
                            }
                            else
                            {
                                // Loading is hidden before the dialog is awaited, and the profile
                                // update is skipped for this attempt.
                                _loading.Hide();

                                await Dialog.ShowError(AppResources.LabelTryAgain
                                   , AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
                            }
                        }
                        else
                        {
                            // No password change requested, so only the profile is updated.
                            await UpdateUserProfile(_userManager);
                        }
                    }
                    else
                    {
                        // Validation failed; nothing is sent and the form stays in its current
                        // mode.
                        action?.Invoke(false);
                    }

                });
            }
        }
        /// <summary>
        /// Command for cancel 
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                // Restores the state from before editing: clears errors and password fields,
                // applies the OldUser snapshot to Model, resets the card input, returns to View
                // mode, resizes the rows to the stored entries and reloads IS3 data.
                return DoCommand(ref _cancelCommand, () =>
                {
                    ResetError();
                    ConfirmPassword = string.Empty;
                    Password = string.Empty;
                    // An empty or "0" resident count in the snapshot becomes "-1"; for example
                    // OldUser.Residents "0" sets Model.Residents to "-1", while "2" is kept as
                    // "2".
                    Model.Residents = string.IsNullOrEmpty(OldUser.Residents) || OldUser.Residents == "0" ? "-1" : OldUser.Residents;
                    Model.CarsInHouseHold = OldUser.CarsInHouseHold;
                    // The local variable is needed because C# cannot pass a property by ref to
                    // CopyPropertiesTo.
                    User model = this.Model;
                    OldUser.CopyPropertiesTo(ref model);
                    ResetCreditCard();
                    FormMode = FormMode.View;
                    // Runs after FormMode is set to View, so any rows ResetResidentYears adds take
                    // View mode.
                    ResetResidentYears();
                    foreach (ResidentBirthDateViewModel item in ListAntalViewModel)
                    {
                        item.Mode = FormMode.View;
                    }
                    // Cleared again after CopyPropertiesTo, which may have written OldUser's
                    // Password into Model.
                    Model.Password = string.Empty;
                    // Runs last so the IS3 names, phone, email and birth date override whatever
                    // the snapshot restored.
                    ReloadIS3Data();
                });
            }
        }

        /// <summary>
        /// Command for going back
        /// </summary>
        public RelayCommand BackCommand
        {
            get
            {
                // An open edit is cancelled before leaving so unsaved changes do not carry over.
                return DoCommand(ref _backCommand, () =>
                {
                    if (FormMode == FormMode.Edit)
                    {
                        CancelCommand.Execute(null);
                    }
                    Navigator.GoBack();
                });
            }
        }
        /// <summary>
        /// Command for moving to bonus view
        /// </summary>
        public RelayCommand BonusCommand
        {
            get
            {
                return DoCommand(ref _bonusCommand, () =>
                    {
                        Navigator.NavigateTo("Bonus");
                    });
            }
        }
        /// <summary>
        /// Command for edit profile
        /// </summary>

        public RelayCommand EditCommand
        {
            get
            {
                // Captures the current card input as _existingCardNumber, the value later edits
                // are compared against in VerifyUser and SaveUser.
                return DoCommand(ref _editCommand, () =>
                {
                    ConfirmPassword = string.Empty;
                    Model.Password = string.Empty;
                    FormMode = FormMode.Edit;
                    _existingCardNumber = BankAccountCardNumber;
                    // The first row starts in View because its year follows the profile birth
                    // date; every other row becomes editable.
                    for (int i = 0; i < ListAntalViewModel.Count; i++)
                    {
                        ListAntalViewModel[i].Mode = (i == 0) ? FormMode.View : FormMode.Edit;
                    }
                    /// Set Model years for the `year of birth` in the first view
                    if (ListAntalViewModel != null
                        && ListAntalViewModel.Count > 0 && FormMode == FormMode.Edit)
                    {
                        // FormMode was set to Edit above, so this branch runs whenever rows exist;
                        // without a birth date on record the first row is opened for input
                        // instead.
                        if (BaseApp<User>.Instance.User.DateOfBirth.HasValue)
                        {
                            ListAntalViewModel[0].Model.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year;

                        }
                        else if (FormMode == FormMode.Edit)
                        {
                            ListAntalViewModel[0].Mode = FormMode.Edit;
                        }
                    }

                    // itemToAdd is fixed before the loop, so exactly Residents minus the current
                    // row count are added, even though Count grows inside the loop, which numbers
                    // each new row. Example: 1 row and Residents "3" add rows 2 and 3.
                    int intResidents = 0;
                    if (!string.IsNullOrEmpty(Model.Residents) && int.TryParse(Model.Residents, out intResidents)
                       && ListAntalViewModel.Count < intResidents && FormMode == FormMode.Edit)
                    {
                        int itemToAdd = intResidents - ListAntalViewModel.Count;
                        for (int i = 0; i < itemToAdd; i++)
                        {
                            ResidentBirthDateViewModel model = new ResidentBirthDateViewModel(new BirthYearResident(), this)
                            {
                                Index = ListAntalViewModel.Count + 1,
                                Mode = FormMode
                            };
                            ListAntalViewModel.Add(model);

                        }
                    }
                });
            }
        }
        /// <summary>
        /// Command for Add Account
        /// </summary>
        public RelayCommand AddAccountCommand
        {
            get
            {
                // An open edit is cancelled before switching to the card screen.
                return DoCommand(ref _addAccountCommand, () =>
                {
                    if (FormMode == FormMode.Edit)
                    {
                        CancelCommand.Execute(null);
                    }
                    Navigator.NavigateTo("CreditCard");
                });
            }
        }
        /// <summary>
        /// Command for loading the user profile
        /// </summary>
        public RelayCommand GetUserProfileCommand
        {
            get
            {
                // GetUserProfile is started without being awaited, so the command returns before
                // the profile has loaded.
                return DoCommand(ref _getUserProfile, () =>
                {
                    GetUserProfile();
                });
            }
        }

        /// <summary>
        /// Command for loading birth year when adding antal
        /// </summary>
        public RelayCommand UpdateResidentsYearCommand
        {
            get
            {
                return DoCommand(ref _loadBirthYearCommand, () =>
                {
                    // int.TryParse sets intValue to 0 when parsing fails; after the rows are
                    // cleared the count is also 0, so neither the add nor the remove branch below
                    // runs.
                    int intValue = -1;
                    /// Empty Residents 
                    if (!int.TryParse(Model.Residents, out intValue))
                    {
                        ResetErrorListAntall();
                        ResetListAntall();
                    }
                    /// The user increased the section <Residents>
                    if (intValue > ListAntalViewModel.Count)
                    {
                        var temp = new List<ResidentBirthDateViewModel>();
                        // Example: 1 row and Residents "3" give itemToAdd 2; the new rows get
                        // IncreaseId 2 and 3 and Index 1 and 2.
                        int itemToAdd = intValue - ListAntalViewModel.Count;
                        for (int i = 0; i < itemToAdd; i++)
                        {
                            temp.Add(new ResidentBirthDateViewModel(new BirthYearResident() { IncreaseId = ListAntalViewModel.Count + i + 1 }, this)
                            {
                                Index = ListAntalViewModel.Count + i,
                                Mode = (ListAntalViewModel.Count + i == 0 && BaseApp<User>.Instance.User.DateOfBirth.HasValue) ? FormMode.View : FormMode.Edit
                            });
                        }
                        /// Set birth year of the first resident = the year of birth in profile

                        if (ListAntalViewModel.Count == 0 && temp.Count > 0)
                        {
                            if (BaseApp<User>.Instance.User.DateOfBirth.HasValue)
                            {
                                temp[0].Model.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year;
                            }
                        }
                        ResetErrorListAntall();
                        // New rows are gathered in temp and added with one AddRange call after
                        // existing row errors are cleared.
                        ListAntalViewModel.AddRange(temp);
                    }
                    /// The user reduced the section <Residents>
                    if (intValue < ListAntalViewModel.Count)
                    {
                        // RemoveRange keeps the first intValue rows and drops the rest; example: 4
                        // rows and Residents "2" remove the rows at positions 2 and 3.
                        int itemToRemove = ListAntalViewModel.Count - intValue;
                        ResetErrorListAntall();
                        ListAntalViewModel.RemoveRange(intValue, itemToRemove);
                    }
                    // In Edit mode the first row's year is synced to the profile birth date again
                    // after any resize, or the row is opened for input when no birth date is
                    // known.
                    if (ListAntalViewModel != null
                        && ListAntalViewModel.Count > 0 && FormMode == FormMode.Edit)
                    {
                        if (BaseApp<User>.Instance.User.DateOfBirth.HasValue)
                        {
                            ListAntalViewModel[0].Model.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year;

                        }
                        else if (FormMode == FormMode.Edit)
                        {
                            ListAntalViewModel[0].Mode = FormMode.Edit;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Command for adding a birth year agai, in <Antall barn i husstanden> section
        /// </summary>
        public RelayCommand AddMoreBirthYearCommand
        {
            get
            {
                return DoCommand(ref _addMoreBirthYearCommand, () =>
                {
                    // Index is the zero-based position of the new row, and the row takes the
                    // form's current mode.
                    ListAntalViewModel.Add(new ResidentBirthDateViewModel(new BirthYearResident(), this)
                    {
                        Index = ListAntalViewModel.Count,
                        Mode = FormMode
                    });
                });
            }
        }

        /// <summary>
        /// Command for deleting a birth year of a resident in <Antall barn i husstanden> section
        /// </summary>
        public RelayCommand<ResidentBirthDateViewModel> DeleteBirthYearCommand
        {
            get
            {
                // Remaining rows keep their Index values; IncreaseId is renumbered by position
                // only when UpdateUserProfile builds the request.
                return DoCommand(ref _deleteBirthYearCommand, (ResidentBirthDateViewModel model) =>
                 {
                     ResetErrorListAntall();
                     ListAntalViewModel.Remove(model);
                 });
            }
        }

        /// <summary>
        /// Command for deleting a credit card
        /// </summary>
        public RelayCommand<CreditCard> DeleteCreditCardCommand
        {
            get
            {
                // After removal the new first card, if any, becomes the payout card, the button
                // label follows the remaining list, and the input text returns to
                // _existingCardNumber.
                return DoCommand(ref _deleteCreditCardCommand, (CreditCard model) =>
                 {
                     _listCards.Remove(model);
                     if (_listCards.Count > 0)
                     {
                         _bankAccountCard = _listCards[0];
                         _bankAccountCard.IsPayoutAccount = true;
                     }
                     ResetCreditCardButtonTitle(_listCards);
                     ResetCreditCard();
                 });
            }
        }

        #endregion

        #region CTOR
        public MyPageViewModel(IBBLNavigationService navigationService, IDialogService dialogService, ILoadingService loading)
        {
            // These assign the base class's navigator, dialog and loading services used throughout
            // this class.
            _navigator = navigationService;
            _dialog = dialogService;
            _loading = loading;
            // The collection is created once here; later code adds and removes rows in place.
            ListAntalViewModel = new RangeUpdateCollection<ResidentBirthDateViewModel>();
            // Starts with the edit-account label; ResetCreditCardButtonTitle switches it once the
            // card list is known.
            LabelAddBankAccount = AppResources.ButtonEditAccount;
            _userManager = new UserManager();
        }
        #endregion
        /// <summary>
        /// Reset form
        /// </summary>
        public override void ApplyDefaultValue()
        {
            // The field is set directly, so no PropertyChanged is raised for FormMode here.
            _formMode = FormMode.View;
            HeaderText = AppResources.HeaderMyPage;
            // Model is a clone, so edits on this screen do not reach the app-wide user until one
            // of the save paths replaces it.
            Model = BaseApp<User>.Instance.User.Clone();
            _errorUser = new User();
            // Cleared until LoadCreditCard sets it again; ResetCreditCard restores the input from
            // whatever _existingCardNumber currently holds.
            _bankAccountCard = null;
            ResetCreditCard();
            if (Model != null)
                _oldUser = Model.CopyPropertiesTo();
            // Runs last so IS3 names, contact data and birth date override the values cloned from
            // the app-wide user.
            ReloadIS3Data();
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            // Reports a screen event named PageMainMenu_MyPage with the access time and stay
            // duration after the base class has sent its own.
            KeenManager.Keen.SendScreenBehavior("PageMainMenu_MyPage", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }

        /// <summary>
        /// Uses the server's card list when the call succeeds and caches it locally; otherwise it
        /// falls back to the locally stored cards.
        /// </summary>
        public async void LoadCreditCard(bool showLoading = true)
        {
            GetCreditCardsResponse response = await CreditCardManager.GetCreditCards();
            // A session-key problem stops loading here and leaves the current card state
            // unchanged.
            if (IsSessionKeyNotCorrect(response)) { return; }
            List<CreditCard> data;
            if (!response.Success)
            {
                data = CreditCardManager.GetCardLocals();
            }
            else
            {
                data = response.Data;
                if (data != null)
                {
                    await CreditCardManager.SaveCardsToLocal(data);
                }
                // The button label is only updated from a successful server response, not from the
                // local fallback.
                ResetCreditCardButtonTitle(data);
            }
            // Pads the list to two entries, marking only a card added into an empty list as
            // payout. Example: null or empty data gives two blank cards, the first payout; one
            // server card gets one blank non-payout card added.
            if (data == null || data.Count < 2)
            {
                if (data == null) data = new List<CreditCard>();
                while (data.Count < 2)
                    data.Add(new CreditCard() { IsPayoutAccount = data.Count == 0 });
            }
            _listCards = data;
            // After padding the list always has an entry at position 0, which becomes the payout
            // card.
            _bankAccountCard = _listCards[0];
            // The input and the stored reference get the same number, so a fresh load shows no
            // pending card change.
            BankAccountCardNumber = _existingCardNumber = _bankAccountCard != null ? _bankAccountCard.CardNumber : string.Empty;
        }

        public async Task Is3GetUserProfile()
        {
            // Without an IS3 token there is nothing to fetch, and the method returns before
            // showing loading.
            if (string.IsNullOrEmpty(BaseApp<User>.Instance.Is3IdToken.Token))
            {
                return;
            }

            _loading.Show();
            // The token, refresh token and expiry time are all passed to the user manager.
            var response = await _userManager.Is3GetUserProfile(BaseApp<User>.Instance.Is3IdToken.Token,
                BaseApp<User>.Instance.Is3IdToken.RefreshToken, BaseApp<User>.Instance.Is3IdToken.TokenExpirationTime);
            if (response.Success)
            {
                BaseApp<User>.Instance.Is3User = response.Data;
                ReloadIS3Data();
            }
            else
            {
                // A 401 or 403 error code forces logout; any other failure leaves the current IS3
                // data as it was.
                if (response.Error?.Code == 403 || response.Error?.Code == 401)
                {
                    ForceLoggingOut();
                }
            }
            // Loading is hidden on both the success and failure paths.
            _loading.Hide();
        }
        public async Task GetUserProfile()
        {
            // Fetches the stored profile, then refreshes IS3 data before applying the profile;
            // Is3GetUserProfile shows and hides _loading itself in between.
            Loading.Show();
            GetProfileResponse response = await _userManager.GetUserProfile();
            await Is3GetUserProfile();
            if (IsSessionKeyNotCorrect(response)) { return; }
            if (response.Success && response.Data != null)
            {
                User model = Model;
                // The server profile is copied onto Model, and a separate clone becomes the
                // app-wide user, so later edits to Model do not change it.
                response.Data.CopyPropertiesTo(ref model);
                BaseApp<User>.Instance.User = response.Data.Clone();
                // Rows are rebuilt from the Residents count and birth-year entries just copied
                // into Model.
                LoadResidentYear();
            }
            Loading.Hide();
        }

        /// <summary>
        /// Save credit cards
        /// </summary>
        /// <returns></returns>
        public async Task<SaveCreditCardResponse> SaveCreditCard()
        {
            // Without a payout card no request is made, and callers get null.
            if (_bankAccountCard == null)
            {
                return null;
            }
            // The input text is written into the payout card before the request list is built.
            _bankAccountCard.CardNumber = BankAccountCardNumber;

            // The request list starts with the input as the payout card, followed by the other
            // non-empty entries from position 1 on. Example: cards A, blank, B with input C send C
            // as payout, then B.
            List<CreditCard> data = new List<CreditCard>();
            data.Add(new CreditCard() { CardNumber = _bankAccountCard.CardNumber, IsPayoutAccount = true });
            if (_listCards != null)
                for (int i = 1; i < _listCards.Count; i++)
                {
                    if (_listCards[i] != null && !string.IsNullOrEmpty(_listCards[i].CardNumber))
                        data.Add((_listCards[i]));
                }
            SaveCreditCardResponse response = await CreditCardManager.SaveCards(data);
            // The response is returned even on a session-key problem so SaveUser can inspect it.
            if (IsSessionKeyNotCorrect(response)) { return response; }
            if (response.Success)
            {
                // The server's list becomes the cached and held list, and the button label follows
                // it.
                data = response.Data;
                await CreditCardManager.SaveCardsToLocal(data); // save to local
                ResetCreditCardButtonTitle(data);
                _listCards = data;
                // _bankAccountCard still holds the number written at the start, so the input and
                // the stored reference both show the number just saved.
                BankAccountCardNumber = _existingCardNumber = _bankAccountCard != null ? _bankAccountCard.CardNumber : string.Empty;
                ResetCreditCard();

            }
            return response;
        }
        /// <summary>
        /// Clear data when user exit this screen
        /// </summary>
        public async void ResetCreditCard()
        {
            // Puts the input back to the last known stored card number, dropping any unsaved edit.
            BankAccountCardNumber = _existingCardNumber;
        }

        public void ReloadIS3Data()
        {
            // Each IS3 value goes both to the bound property and to the app-wide user; when
            // Is3User is null every one of these becomes null.
            FirstName = BaseApp<User>.Instance.Is3User?.FirstName;
            BaseApp<User>.Instance.User.FirstName = BaseApp<User>.Instance.Is3User?.FirstName;
            LastName = BaseApp<User>.Instance.Is3User?.LastName;
            BaseApp<User>.Instance.User.LastName = BaseApp<User>.Instance.Is3User?.LastName;
            MobilePhone = BaseApp<User>.Instance.Is3User?.Mobile;
            BaseApp<User>.Instance.User.MobilePhone = BaseApp<User>.Instance.Is3User?.Mobile;
            Email = BaseApp<User>.Instance.Is3User?.Email;
            BaseApp<User>.Instance.User.Email = BaseApp<User>.Instance.Is3User?.Email;
            var birthdate = BaseApp<User>.Instance.Is3User?.Birthdate;
            // A non-empty birthdate must be in dd.MM.yyyy form or ParseExact throws
            // FormatException; an empty one leaves DateOfBirth and the app-wide birth date
            // unchanged.
            if (!string.IsNullOrEmpty(birthdate))
            {
                var dob = DateTime.ParseExact(birthdate, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                DateOfBirth = dob;
                BaseApp<User>.Instance.User.DateOfBirth = dob;
            }
        }


        private async Task UpdateUserProfile(UserManager userManager)
        {
            // Without a Model nothing is sent and the loading indicator shown by SaveCommand is
            // not hidden here.
            if (Model == null)
            {
                return;
            }

            if (Model.NewBirthYearResidents == null)
                Model.NewBirthYearResidents = new List<BirthYearResident>();
            // The list is cleared on each save so entries from an earlier attempt are not sent
            // twice.
            Model.NewBirthYearResidents.Clear();
            // Save years of births before saving profile 
            if (ListAntalViewModel != null && ListAntalViewModel.Count > 0)
            {
                for (int i = 0; i < ListAntalViewModel.Count; i++)
                {
                    var item = ListAntalViewModel[i];
                    // SaveData runs before item.Model is read, so the entry added below carries
                    // what the row holds.
                    ListAntalViewModel[i].SaveData();
                    // IncreaseId is renumbered by display position; three rows are sent as 1, 2
                    // and 3 whatever their earlier values.
                    item.Model.IncreaseId = i + 1;
                    Model.NewBirthYearResidents.Add(item.Model);
                }
            }
            else
            {
                // No rows means no list, which the request below turns into a Residents value of
                // "0".
                Model.NewBirthYearResidents = null;
            }

            // Names, phone, email and birth date come from the IS3-fed view-model properties
            // rather than Model; a negative CarsInHouseHold is sent as null and any unset yes/no
            // answer as false.
            UpdateProfileRequest request = new UpdateProfileRequest()
            {
                UTBAccountForBonus = BankAccountCardNumber,
                BirthDate = DateOfBirth,
                Username = Email,
                FirstName = FirstName,
                LastName = LastName,
                Mobile = MobilePhone,
                Gender = Model.Gender,
                CarsInHousehold = Model.CarsInHouseHold < 0 ? (int?)null : Model.CarsInHouseHold,
                House = Model.House,
                LeisureHouse = Model.LeisureHouse.GetValueOrDefault(false),
                IxvitoInsurance = Model.IxvitoInsurance.GetValueOrDefault(false),
                Bbltelecomservices = Model.Bbltelecomservices.GetValueOrDefault(false),
                Kraftinor = Model.Kraftinor.GetValueOrDefault(false),
                SectorAlarm = Model.SectorAlarm.GetValueOrDefault(false),
                Residents = (Model.NewBirthYearResidents == null ? "0" : Model.NewBirthYearResidents.Count.ToString()),
                BbltelecomservicesContact = Model.BbltelecomservicesContact.HasValue ? Model.BbltelecomservicesContact.Value : false,
                KraftinorContact = Model.KraftinorContact.GetValueOrDefault(false),
                SectorAlarmContact = Model.SectorAlarmContact.GetValueOrDefault(false),
                IxvitoInsuranceContact = Model.IxvitoInsuranceContact.HasValue ? Model.IxvitoInsuranceContact.Value : false,
                BirthYearResidents = Model.NewBirthYearResidents,
            };
            UpdateProfileResponse response = await userManager.UpdateUserProfile(request);
            // A session-key problem ends the update here; IsSessionKeyNotCorrect handles the
            // response.
            if (IsSessionKeyNotCorrect(response)) { return; }

            if (response.Success)
            {
                // SaveUser, including any card save, completes before the loading indicator is
                // hidden.
                await SaveUser();
                _loading.Hide();
            }
            else
            {
                _loading.Hide();
                // The server's own error message is shown to the user.
                await Dialog.ShowError(response.Error.Message
                                   , AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
            }
        }
        /// <summary>
        /// Reset years before calling API GetUserProfile
        /// </summary>
        public void ApplyDefaultValueListResidents()
        {
            // Clears every row and its error, then rebuilds the rows from Model.
            ResetErrorListAntall();
            ListAntalViewModel.RemoveRange(0, ListAntalViewModel.Count);
            LoadResidentYear();
        }
        private async Task SaveUser()
        {
            // The app-wide user and the OldUser snapshot take the saved Model first, so a later
            // card failure does not undo the profile part of the save.
            BaseApp<User>.Instance.User = Model.Clone();
            if (Model != null)
                Model.CopyPropertiesTo(ref _oldUser);

            // The card is saved only when the input differs from the last stored number.
            if (_existingCardNumber != BankAccountCardNumber)
            {
                SaveCreditCardResponse response = await SaveCreditCard();
                // A null response, returned when there is no payout card, counts as failure; the
                // message goes under the card field and the form stays in Edit mode.
                if (response?.Success != true)
                {
                    ErrorUser.BankAccountForBonus = response?.Error?.Message;
                    return;
                }
                else
                {
                    _existingCardNumber = BankAccountCardNumber;
                }
            }

            // Success path: password confirmation is cleared and the form and every row return to
            // View.
            ConfirmPassword = string.Empty;
            FormMode = FormMode.View;
            foreach (ResidentBirthDateViewModel item in ListAntalViewModel)
            {
                item.Mode = FormMode.View;
            }
        }
        /// <summary>
        /// Clear collection years of births of residents, using in the section <ANTALL BARNA I HUSSTANDEN>
        /// </summary>
        private void ResetListAntall()
        {
            // Row errors are cleared before the rows are removed; an empty or null collection is
            // left untouched.
            if (ListAntalViewModel != null && ListAntalViewModel.Count > 0)
            {
                ResetErrorListAntall();
                ListAntalViewModel.RemoveRange(0, ListAntalViewModel.Count);
            }
        }
        private void LoadResidentYear()
        {
            // Residents that is empty, not a number, or 0 or below leaves no rows; for example
            // "abc", "0" and "-2" all clear the list.
            int intResidents = -1;
            if (string.IsNullOrEmpty(Model.Residents) || !int.TryParse(Model.Residents, out intResidents) || intResidents <= 0)
            {
                ResetListAntall();
                return;
            }

            // Existing rows are cleared first, so every call rebuilds from scratch.
            ResetListAntall();
            // Check whether <birth year of residents> obtained from API <GetUserProfile> is null or not
            // If it is null, just init it avoiding exception.
            if (Model.NewBirthYearResidents == null || Model.NewBirthYearResidents.Count <= 0)
            {
                if (Model.NewBirthYearResidents == null)
                    Model.NewBirthYearResidents = new List<BirthYearResident>();
            }
            var temp = new List<ResidentBirthDateViewModel>();
            // Rows follow the stored entries in IncreaseId order, numbered from 1, and their count
            // comes from the stored list rather than from Residents. Example: IncreaseId 3, 1, 2
            // give rows for 1, 2, 3 with Index 1, 2, 3.
            foreach (var item in Model.NewBirthYearResidents.OrderBy(i => i.IncreaseId))
            {
                temp.Add(new ResidentBirthDateViewModel(item, this)
                {
                    Index = ListBirthYearResidentModel.Count + temp.Count + 1,
                    Mode = FormMode
                });
            }
            /// Set <Antall barn i husstanden> = 1 by default if there is no residents.
            if (temp.Count <= 0)
            {
                // With Residents above 0 but no stored entries, one placeholder row is added with
                // Index 0 in View mode, taking IncreaseId 1 and the year from Model.DateOfBirth
                // when present.
                var model = new ResidentBirthDateViewModel(new BirthYearResident(), this)
                {
                    Index = ListBirthYearResidentModel.Count + temp.Count,
                    Mode = FormMode.View
                };
                if (Model.DateOfBirth != null)
                {
                    model.Model.IncreaseId = 1;
                    model.Model.Year = Model.DateOfBirth.Value.Year;
                }
                temp.Add(model);
            }
            /// Set birth year of the first resident = the year of birth in profile

            if (temp != null && temp.Count > 0 && FormMode == FormMode.Edit)
            {
                // In Edit mode the first row's year follows the app-wide birth date, or the row is
                // opened for input when none is known.
                if (BaseApp<User>.Instance.User.DateOfBirth.HasValue)
                {
                    temp[0].Model.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year;

                }
                else if (FormMode == FormMode.Edit)
                {
                    temp[0].Mode = FormMode.Edit;
                }
            }


            ResetErrorListAntall();
            // All rows are added with one AddRange call.
            ListAntalViewModel.AddRange(temp);
        }
        /// <summary>
        /// Rebuilds the rows like LoadResidentYear, but leaves each row's Mode unset and syncs the
        /// first row's year to the app-wide birth date in any form mode.
        /// </summary>
        private void UpdateBirthdate()
        {
            int intResidents = -1;
            if (string.IsNullOrEmpty(Model.Residents) || !int.TryParse(Model.Residents, out intResidents) || intResidents <= 0)
            {
                ResetListAntall();
                return;
            }

            ResetListAntall();
            // Check whether <birth year of residents> obtained from API <GetUserProfile> is null or not
            // If it is null, just init it avoiding exception.
            if (Model.NewBirthYearResidents == null || Model.NewBirthYearResidents.Count <= 0)
            {
                if (Model.NewBirthYearResidents == null)
                    Model.NewBirthYearResidents = new List<BirthYearResident>();
            }
            var temp = new List<ResidentBirthDateViewModel>();
            foreach (var item in Model.NewBirthYearResidents.OrderBy(i => i.IncreaseId))
            {
                temp.Add(new ResidentBirthDateViewModel(item, this)
                {
                    Index = ListBirthYearResidentModel.Count + temp.Count + 1,
                });
            }
            /// Set <Antall barn i husstanden> = 1 by default if there is no residents.
            if (temp.Count <= 0)
            {
                var model = new ResidentBirthDateViewModel(new BirthYearResident(), this)
                {
                    Index = ListBirthYearResidentModel.Count + temp.Count,
                };
                if (Model.DateOfBirth != null)
                {
                    model.Model.IncreaseId = 1;
                    model.Model.Year = Model.DateOfBirth.Value.Year;
                }
                temp.Add(model);
            }
            /// Set birth year of the first resident = the year of birth in profile

            if (temp != null && temp.Count > 0)
            {
                if (BaseApp<User>.Instance.User.DateOfBirth.HasValue)
                {
                    temp[0].Model.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year;

                }

            }


            ResetErrorListAntall();
            ListAntalViewModel.AddRange(temp);
        }
        /// <summary>
        /// Descreases or Increaes number of views in the sction <ANTALL BARNA I HUSSTANDEN> based on the section <RESIDENTS>
        /// </summary>
        private void ResetResidentYears()
        {
            if (ListAntalViewModel == null)
                return;
            // The target row count is the number of stored entries, not the Residents text.
            int residents = (Model.NewBirthYearResidents == null ? 0 : Model.NewBirthYearResidents.Count);
            if (residents > ListAntalViewModel.Count)
            {
                var temp = new List<ResidentBirthDateViewModel>();
                // Example: 1 row and 3 stored entries add two rows with Index 1 and 2 in the
                // form's current mode.
                int itemToAdd = residents - ListAntalViewModel.Count;
                for (int i = 0; i < itemToAdd; i++)
                {
                    temp.Add(new ResidentBirthDateViewModel(new BirthYearResident(), this)
                    {
                        Index = ListAntalViewModel.Count + i,
                        Mode = FormMode
                    });
                }

                ResetErrorListAntall();
                ListAntalViewModel.AddRange(temp);
            }

            if (residents < ListAntalViewModel.Count)
            {
                int itemToRemove = ListAntalViewModel.Count - residents;
                ResetErrorListAntall();
                // Extra rows are removed from the end, keeping the first residents rows.
                ListAntalViewModel.RemoveRange(residents, itemToRemove);
            }

            if (residents > 0 && Model.NewBirthYearResidents != null)
            {
                // Each row with a stored entry at the same position gets that entry as its Model
                // and runs InitCommand. Example: 3 rows and 1 stored entry leave one row, bound to
                // entry 0.
                for (int i = 0; i < ListAntalViewModel.Count; i++)
                {
                    if (i < ListAntalViewModel.Count
                        && i < Model.NewBirthYearResidents.Count)
                    {
                        ListAntalViewModel[i].Model = Model.NewBirthYearResidents[i];
                        ListAntalViewModel[i].InitCommand.Execute(null);
                    }

                }

            }
        }
        /// <summary>
        /// Runs every check and collects errors, except that a cleared stored card or a bad mobile
        /// number returns false at once and skips the checks after it.
        /// </summary>
        private bool VerifyUser()
        {
            if (Model == null)
                return false;
            bool isValid = true;
            // Password checks run when Model.Password differs from the snapshot or a confirmation
            // was typed.
            if (Model.Password != OldUser.Password || !string.IsNullOrEmpty(ConfirmPassword))
            {
                // A mismatch between the two fields fails first; only matching, non-empty values
                // go on to the password rule check.
                if (Model.Password != ConfirmPassword)
                {
                    isValid = false;
                    ErrorConfirmPassword = AppResources.ErrorConfirmPassword;
                }
                else if (!string.IsNullOrEmpty(ConfirmPassword))
                {
                    if (!ValidateUtil.IsValidPassword(Model.Password))
                    {
                        isValid = false;
                        ErrorConfirmPassword = AppResources.LabelPasswordLengthRequirement;
                    }
                }
            }
            // The email is checked on Model, not on the Email property.
            if (!ValidateUtil.IsEmail(Model.Email))
            {
                isValid = false;
                ErrorUser.Email = AppResources.LabelUsernameNotValid;
            }
            // An empty card number skips the format check; emptying a stored card is handled
            // separately below.
            if (!string.IsNullOrEmpty(BankAccountCardNumber) && !ValidateUtil.IsCardNumber(BankAccountCardNumber))
            {
                isValid = false;
                ErrorUser.BankAccountForBonus = AppResources.ErrorInvalidCreditCard;
            }

            // Validation create/delete bank account
            if (string.IsNullOrEmpty(BankAccountCardNumber) && !string.IsNullOrEmpty(_existingCardNumber))
            {
                // Clearing a stored card is refused at once: a dialog is shown, the input is
                // restored to _existingCardNumber and no further checks run.
                isValid = false;
                Dialog.ShowMessage(AppResources.CannotDeleteFirstItem, AppResources.ErrorLabel);
                this.BankAccountCardNumber = _existingCardNumber;
                return false;
            }


            // A non-empty mobile number must parse as a long and be 8 to 12 characters long; for
            // example "1234567" fails on length and "1234 5678" fails parsing.
            long longValue = 0;
            if (!string.IsNullOrEmpty(Model.MobilePhone))
                if (!long.TryParse(Model.MobilePhone, out longValue) || Model.MobilePhone.Length < 8 || Model.MobilePhone.Length > 12)
                {
                    ErrorUser.MobilePhone = AppResources.ErrorInvalidPhone;
                    return false;
                }

            // An edited card number that already appears in the held card list is rejected; null
            // on either side is compared as empty text.
            if ((_existingCardNumber ?? "") != (BankAccountCardNumber ?? "")
                &&
                this._listCards.Exists((item) =>
            {
                return item.CardNumber == BankAccountCardNumber;
            }))
            {
                ErrorUser.BankAccountForBonus = AppResources.ErrorSameBankAccountNumber;
                isValid = false;
            }
            // Validation years of birth of residents
            foreach (ResidentBirthDateViewModel item in ListAntalViewModel)
            {
                // The loop does not stop at the first failure, so IsValidYear is called on every
                // row.
                if (!item.IsValidYear())
                {
                    isValid = false;
                }
            }
            return isValid;
        }
        /// <summary>
        /// Reset Error
        /// </summary>
        private void ResetError()
        {
            // Copies the blank template over the error object, then clears the two separate error
            // strings.
            EmptyUser.CopyPropertiesTo(ref _errorUser);
            ErrorConfirmPassword = string.Empty;
            ErrorDateOfBirth = string.Empty;
        }
        private void ResetErrorListAntall()
        {
            // Clears the error text on every row in the collection.
            foreach (ResidentBirthDateViewModel item in ListAntalViewModel)
            {
                item.Error = string.Empty;
            }
        }
        private void ResetCreditCardButtonTitle(List<CreditCard> list)
        {
            // A null or empty list shows the add-account label; any card shows the edit label.
            if (list == null || list?.Count == 0)
                LabelAddBankAccount = AppResources.ButtonAddAccount;
            else
                LabelAddBankAccount = AppResources.ButtonEditAccount;
        }
        private async Task UpdateUserAfterChangeLogin()
        {
            // Refreshes IS3 data first, which on success updates the view-model names, contact
            // data and birth date used in the request below.
            await Is3GetUserProfile();
            if (BaseApp<User>.Instance.Is3User == null) { return; } // user is not verified or cannot get verify info.

            var user = BaseApp<User>.Instance.User.Clone();
            // The IS3 user's birth date is read as "dd.MM.yyyy". Work happens on a clone, and the
            // app-wide user is replaced only when the server accepts the update. An empty birth date
            // keeps the stored one.
            var dob = string.IsNullOrEmpty(BaseApp<User>.Instance.Is3User.Birthdate) ? user.DateOfBirth : DateTime.ParseExact(BaseApp<User>.Instance.Is3User.Birthdate, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            user.DateOfBirth = dob;

            // Update first resident birthyear with Birthdate of IS3
            if (user.NewBirthYearResidents?.Count > 0 && dob != null)
            {
                // The first stored resident entry takes the IS3 birth year, matching how the first
                // row follows the profile birth date elsewhere.
                user.NewBirthYearResidents[0].Year = dob.Value.Year;
            }

            // Built like the request in UpdateUserProfile, but the other fields come from the
            // clone, and Residents is the clone's stored entry count.
            UpdateProfileRequest request = new UpdateProfileRequest()
            {
                UTBAccountForBonus = BankAccountCardNumber,
                BirthDate = DateOfBirth,
                Username = Email,
                FirstName = FirstName,
                LastName = LastName,
                Mobile = MobilePhone,
                Gender = user.Gender,
                CarsInHousehold = user.CarsInHouseHold < 0 ? (int?)null : user.CarsInHouseHold,
                House = user.House,
                LeisureHouse = user.LeisureHouse.GetValueOrDefault(false),
                IxvitoInsurance = user.IxvitoInsurance.GetValueOrDefault(false),
                Bbltelecomservices = user.Bbltelecomservices.GetValueOrDefault(false),
                Kraftinor = user.Kraftinor.GetValueOrDefault(false),
                SectorAlarm = user.SectorAlarm.GetValueOrDefault(false),
                Residents = (user.NewBirthYearResidents == null ? "0" : user.NewBirthYearResidents.Count.ToString()),
                BbltelecomservicesContact = user.BbltelecomservicesContact.HasValue ? user.BbltelecomservicesContact.Value : false,
                KraftinorContact = user.KraftinorContact.GetValueOrDefault(false),
                SectorAlarmContact = user.SectorAlarmContact.GetValueOrDefault(false),
                IxvitoInsuranceContact = user.IxvitoInsuranceContact.HasValue ? user.IxvitoInsuranceContact.Value : false,
                BirthYearResidents = user.NewBirthYearResidents,
            };
            UpdateProfileResponse response = await _userManager.UpdateUserProfile(request);
            if (IsSessionKeyNotCorrect(response)) { return; }

            if (response.Success)
            {
                // The clone replaces the app-wide user only after the server accepts the update.
                BaseApp<User>.Instance.User = user;
                _loading.Hide();
            }
            else
            {
                _loading.Hide();
                // On failure the app-wide user is left unchanged and the server's message is
                // shown.
                await Dialog.ShowError(response.Error.Message, AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
            }
        }
    }
}
