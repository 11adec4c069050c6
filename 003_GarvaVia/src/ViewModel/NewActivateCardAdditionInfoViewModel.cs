/*
 * Edits a working copy of the signed-in user's additional profile data, chiefly the birth years of
 * household residents, during card activation. ApplyDefaultValue clones the app's stored user into
 * Model and then refreshes it from the server. The save command validates Model with
 * UserResidentsValidator, merges the Is3User birth date, drops empty resident years and sends an
 * update request. On success the app-wide user is replaced with a copy of Model. Navigation then
 * follows the return key, the back flag or a page queued in
 * ViewModelLocator.NavigateAfterLoggedIn.
 */
using System;
using System.Threading.Tasks;
using FluentValidation.Results;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using GarvaVia.Model;
using GarvaVia.ViewModel.Validator;
using System.Collections.Generic;

namespace GarvaVia.ViewModel
{
	public class NewActivateCardAdditionInfoViewModel : BaseViewModel<User>
	{
		private string _returnPageKey = string.Empty;
		private string _residents = string.Empty;
		private string _residentError = string.Empty;
        private ValidationResult _validationResult;
        private bool _shouldValidateData;
        private RelayCommand _backFromAdditionInfoCommand;
		private RelayCommand _skipAdditionInfoRegisterCommand;
		private RelayCommand<bool> _saveAdditionInfoRegisterCommand;
        private UserManager _userManager;
        private UserResidentsValidator _userResidentsValidator;

        /// <summary>
        /// Raises a change notification on every assignment, so the view can show the latest
        /// validation errors even when the same result object is assigned again.
        /// </summary>
        public ValidationResult ValidationResult
        {
            get
            {
                return _validationResult;
            }
            set
            {
                this._validationResult = value;
                RaisePropertyChanged ((() => ValidationResult));
            }
        }

        public bool ShouldValidateData
        {
            get
            {
                return this._shouldValidateData;
            }
            set
            {
                this._shouldValidateData = value;
            }
        }

        /// <summary>
        /// When set, a successful save goes back to this page instead of taking the default route.
        /// </summary>
        public string ReturnPageKey
        {
            get
            {
                return this._returnPageKey;
            }
            set
            {
                this._returnPageKey = value;
            }
        }

        public RelayCommand BackFromAdditionInfoCommand
		{
			get
			{
				return base.DoCommand(ref this._backFromAdditionInfoCommand, delegate()
				{
					this.Navigator.GoBack();
				});
			}
		}
		public RelayCommand SkipAdditionInfoRegisterCommand
		{
			get
			{
				return base.DoCommand(ref this._skipAdditionInfoRegisterCommand, delegate()
				{
					this.NavigateToMainMenu();
				});
			}
		}
        public RelayCommand<bool> SaveAdditionInfoRegisterCommand
        {
            get
            {
                // The loading indicator is shown only after validation passes; UpdateUserProfile
                // hides it on its success, failure and missing-Is3User paths.
                return base.DoCommand(ref this._saveAdditionInfoRegisterCommand, async delegate (bool isback)
                {
                    if (!this.IsFormValid())
                    {
                        return;
                    }
                    _loading.Show();
                    await UpdateUserProfile(isback);
                });
            }
        }

        public NewActivateCardAdditionInfoViewModel(IBBLNavigationService navigationService, IDialogService dialogService, ILoadingService loading)
		{
			this._navigator = navigationService;
			this._dialog = dialogService;
			this._loading = loading;
			this._userManager = new UserManager();
            this._userResidentsValidator = new UserResidentsValidator (this);
        }

        /// <summary>
        /// GetProfile is not awaited, so the clone of the locally stored user is shown first and is
        /// replaced when the server profile arrives.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            CloneUser (BaseApp<User>.Instance.User);
            GetProfile();
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("ActivateCard_AdditionInfo", null, null, null, null,timeAccess, timeStay, "View", null, null);
        }

        /// <summary>
        /// On a successful response with data, both Model and the app-wide user are replaced;
        /// otherwise the current copy is kept. An incorrect session key ends the method at that
        /// check.
        /// </summary>
        public async Task GetProfile()
        {
            Loading.Show();
            GetProfileResponse response = await _userManager.GetUserProfile();
            if (IsSessionKeyNotCorrect(response))
            {
                return;
            }
            if (response.Success && response.Data != null)
			{
                CloneUser(response.Data);
                BaseApp<User>.Instance.User = response.Data;
			}
            Loading.Hide();
        }
        /// <summary>
        /// Builds exactly six resident slots with IncreaseId 1 to 6, filled in order from the
        /// user's list, with 0 for missing entries; years beyond the sixth are dropped. Example:
        /// the years 1980 and 1985 become 1980, 1985, 0, 0, 0, 0.
        /// </summary>
        private void CloneUser(User user)
        {
            User clonedUser = user.Clone ();
            List<BirthYearResident> birthYears = new List<BirthYearResident> ();
            for (var i = 0; i < 6; i++)
            {
                birthYears.Add ( new Model.BirthYearResident () { Year = user.NewBirthYearResidents.Count > i ? user.NewBirthYearResidents[i].Year : 0, IncreaseId = i + 1}); 
            }
            // When the user has no residents recorded and the first slot is empty, one resident is
            // added whose year is the user's birth year, or 0 when no birth date is set.
            if (string.IsNullOrEmpty(user.Residents) || user.Residents == "0")
            {
                if (birthYears[0] == null || birthYears[0].Year == 0)
                {
                    clonedUser.Residents = "1";
                    birthYears[0].Year = user.DateOfBirth?.Year ?? 0;
                }
            }
            clonedUser.NewBirthYearResidents = birthYears;
            // The bank account number comes from the current Model, not from the user passed in,
            // so a reload keeps the number already on screen; on the first call, with no Model
            // yet, it becomes null.
            clonedUser.BankAccountCardNumber = this.Model?.BankAccountCardNumber;
            this.Model = clonedUser;
        }

        private bool IsFormValid ()
        {
            // Assigning through the property raises the change notification that lets the view
            // show the validator's errors.
            ValidationResult = _userResidentsValidator.Validate (this.Model);

            return ValidationResult.IsValid;
        }

        /// <summary>
        /// A pending after-login page is consumed and opened straight away, with no dialog;
        /// otherwise a notice is shown and the main menu opens from its OK callback. Both routes
        /// clear the navigation stack.
        /// </summary>
        private void NavigateToMainMenu()
        {
            if (!string.IsNullOrEmpty(ViewModelLocator.NavigateAfterLoggedIn))
            {
                string page = ViewModelLocator.NavigateAfterLoggedIn;
                ViewModelLocator.NavigateAfterLoggedIn = string.Empty;
                this.Navigator.ClearAndNavigateTo(page);
            }
            else
            {
                Dialog.ShowError(AppResources.AlertForSkipButton, AppResources.LabelNotice, AppResources.ButtonOK, delegate
                {
                    this.Navigator.ClearAndNavigateTo("MainMenuForMember");
                });
            }
        }

        private async Task UpdateUserProfile ( bool isBack = false)
        {
            // With no Is3User there is nothing to merge, so the save is abandoned without a
            // message after the loading indicator is hidden.
            if (BaseApp<User>.Instance.Is3User ==  null)
            {
                _loading.Hide();
                return;
            }
            // Is3User's birth date must be in dd.MM.yyyy form. ParseExact with invariant culture
            // throws on any other form; an empty one keeps the stored date.
            var date = string.IsNullOrEmpty(BaseApp<User>.Instance.Is3User.Birthdate) ? Model.DateOfBirth : DateTime.ParseExact(BaseApp<User>.Instance.Is3User.Birthdate, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
            Model.DateOfBirth = date;
            // The first resident slot takes the account holder's birth year whenever a date is
            // known.
            if (Model.NewBirthYearResidents?.Count > 0 && date != null)
            {
                Model.NewBirthYearResidents[0].Year = date.Value.Year;
            }
            // Empty slots are removed from Model itself before the request is built, so Residents
            // in the request equals the count of non-zero years. Example: 1980, 0, 1990, 0, 0, 0
            // becomes 1980, 1990 and Residents "2".
            Model.NewBirthYearResidents.RemoveAll (i => i.Year == 0);
            var request = CreateUpdateProfileRequest();
            var response = await _userManager.UpdateUserProfile(request);
            if (IsSessionKeyNotCorrect(response))
            {
                return;
            }
            if (response.Success)
            {
                
                // Only a successful update changes the app-wide user; on failure the app-wide user
                // keeps its previous value while Model holds the edits.
                BaseApp<User>.Instance.User = Model.Clone ();
                _loading.Hide();
                NavigateAfterUpdate(isBack);
            }
            else
            {
                _loading.Hide();
                // The server's error message is shown as it is, and no navigation happens.
                await Dialog.ShowError(response.Error.Message, AppResources.ErrorLabel, AppResources.ButtonOK, delegate
                {
                });
            }

        }

        /// <summary>
        /// The priority is the return page key, then the back flag, then a pending after-login
        /// page, then the main menu. A pending page is cleared before use so it opens only once. It
        /// is pushed on top of a fresh main menu so that going back lands there, and when the
        /// pending page is the main menu itself it is not pushed twice.
        /// </summary>
        private void NavigateAfterUpdate(bool isBack)
        {
            if (!string.IsNullOrEmpty(_returnPageKey))
            {
                this.Navigator.BackTo(this._returnPageKey);
            }
            else if (isBack)
            {
                this.Navigator.GoBack();
            }
            else
            {
                if (!string.IsNullOrEmpty(ViewModelLocator.NavigateAfterLoggedIn))
                {
                    string page = ViewModelLocator.NavigateAfterLoggedIn;
                    ViewModelLocator.NavigateAfterLoggedIn = string.Empty;
                    this.Navigator.ClearAndNavigateTo("MainMenuForMember");
                    if (page != "MainMenuForMember")
                    {
                        this.Navigator.NavigateTo(page);
                    }
                }
                else
                {
                    this.Navigator.ClearAndNavigateTo("MainMenuForMember");
                }
            }
        }

        /// <summary>
        /// Nullable opt-in flags default to false, Residents is the count of the resident list as
        /// text ("0" when the list is null), and a negative car count is sent as null. Example: a
        /// CarsInHouseHold of -1 gives null, and 2 gives 2.
        /// </summary>
        private UpdateProfileRequest CreateUpdateProfileRequest()
        {
            return new UpdateProfileRequest
            {
                UTBAccountForBonus = Model.BankAccountCardNumber,
                BirthDate = Model.DateOfBirth,
                Username = Model.Email,
                FirstName = Model.FirstName,
                LastName = Model.LastName,
                Mobile = Model.MobilePhone,
                Gender = Model.Gender,
                House = Model.House,
                LeisureHouse = Model.LeisureHouse ?? false,
                IxvitoInsurance = Model.IxvitoInsurance ?? false,
                Bbltelecomservices = Model.Bbltelecomservices ?? false,
                Kraftinor = Model.Kraftinor ?? false,
                SectorAlarm = Model.SectorAlarm ?? false,
                Residents = Model.NewBirthYearResidents == null ? "0" : this.Model.NewBirthYearResidents.Count.ToString(),
                BbltelecomservicesContact = Model.BbltelecomservicesContact ?? false,
                KraftinorContact = Model.KraftinorContact ?? false,
                SectorAlarmContact = Model.SectorAlarmContact ?? false,
                IxvitoInsuranceContact = Model.IxvitoInsuranceContact ?? false,
                BirthYearResidents = this.Model.NewBirthYearResidents,
                CarsInHousehold = (Model.CarsInHouseHold < 0) ? (int?)null : Model.CarsInHouseHold,
            };
        }
	}
}
