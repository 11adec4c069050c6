/*
 * Backs a page where a member adds profile details: a resident count with one birth-year row per
 * resident, birth date, house, gender, car count and contact consents. ApplyUserValue loads the
 * profile through UserManager, stores a clone in BaseApp<User>.Instance.User, rebuilds the rows
 * and copies fields into bindable properties. UpdateResidentsYearCommand grows or shrinks the row
 * collection to match the Residents text, with row 0 tied to the user's own birth year.
 * SaveAdditionInfoRegisterCommand validates, sends an UpdateProfileRequest, stores the returned
 * user and then picks a navigation target; each row is built with this view model as its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Interface;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.Resources;

namespace GarvaVia.ViewModel
{
	/// <summary>
	/// Creates an instance of the ActivateCardAdditionInfo Class page
	/// </summary>
	public class ActivateCardAdditionInfoViewModel : BaseViewModel<User>, IBirthYearResidentParent
	{
		/// <summary>
		/// Command fields are passed by ref to DoCommand from the matching property getters.
		/// </summary>
		private RelayCommand<ResidentBirthDateViewModel> _deleteBirthYearCommand;
		private RelayCommand _loadBirthYearCommand;
		private RelayCommand _addMoreBirthYearCommand;
		private RelayCommand _backFromAdditionInfoCommand;
		private RelayCommand _skipAdditionInfoRegisterCommand;
		private RelayCommand<bool> _saveAdditionInfoRegisterCommand;

		private string _residents = string.Empty;
		private DateTime? _dateOfBirth;

		private string _txtErrorBirthDay;
		private string _residentError = string.Empty;
		private bool? _leisureHouse;
		private bool? _ixvitoInsuranceContact;
		private bool? _bbltelecomservicesContact;
		private bool? _kraftinorContact;
		private bool? _sectorAlarmContact;
		private bool? _isResidentAddButtonShow = false;
		private bool _isDisableBirthday;
		private bool _shouldValidateData;
		/// <summary>
		/// -1 marks the car count as not given; UpdateUserProfile then sends CarsInHousehold as
		/// null instead of a number.
		/// </summary>
		private int _carsinhousehold = -1;
		/// <summary>
		/// When non-empty, a successful save goes back to this page with BackTo, ahead of every
		/// other navigation choice.
		/// </summary>
		private string _returnPageKey = string.Empty;
		private string _house;
		private string _gender;

		public RangeUpdateCollection<ResidentBirthDateViewModel> ListBirthYearResidentModel { get; set; }

		/// <summary>
		/// Picks the VerifyUser branch: when false an empty Residents text passes without checks,
		/// when true it is an error.
		/// </summary>
		public bool ShouldValidateData {
			get { return _shouldValidateData; }
			set { _shouldValidateData = value; }
		}

		public string ReturnPageKey {
			get { return _returnPageKey; }
			set { _returnPageKey = value; }
		}

		/// <summary>
		/// The setter first pushes the year into row 0 and calls SaveData, then raises the change;
		/// e.g. a date in 1985 sets row 0 Year to "1985", null sets it to an empty string, and with
		/// no rows only the field changes.
		/// </summary>
		public DateTime? DateOfBirth {
			get { return _dateOfBirth; }
			set {
				if (ListBirthYearResidentModel.Count > 0) {
					ListBirthYearResidentModel [0].Year = value.HasValue ? value.Value.Year.ToString() : string.Empty;
					ListBirthYearResidentModel [0].SaveData();
				}
				Set(() => DateOfBirth, ref _dateOfBirth, value);

			}
		}

		public int CarsInHouseHold {
			get { return _carsinhousehold; }
			set { Set(() => CarsInHouseHold, ref _carsinhousehold, value); }
		}

		public string ErrorDateOfBirth {
			get { return _txtErrorBirthDay; }
			set { Set(() => ErrorDateOfBirth, ref _txtErrorBirthDay, value); }
		}

		public string House {
			get { return _house; }
			set { Set(() => House, ref _house, value); }
		}

		public string Gender {
			get { return _gender; }
			set { Set(() => Gender, ref _gender, value); }
		}

		public bool IsDisableBirthday {
			get { return _isDisableBirthday; }
			set { Set(() => IsDisableBirthday, ref _isDisableBirthday, value); }
		}

		public bool? LeisureHouse {
			get { return _leisureHouse; }
			set { Set(() => LeisureHouse, ref _leisureHouse, value); }
		}

		public bool? IsResidentAddButtonShow {
			get { return _isResidentAddButtonShow; }
			set { Set(() => IsResidentAddButtonShow, ref _isResidentAddButtonShow, value); }
		}

		public string Residents {
			get { return _residents; }
			set { Set(() => Residents, ref _residents, value); }
		}

		public string ErrorResident {
			get { return _residentError; }
			set { Set(() => ErrorResident, ref _residentError, value); }
		}

		public bool? IxvitoInsuranceContact {
			get { return _ixvitoInsuranceContact; }
			set { Set(() => IxvitoInsuranceContact, ref _ixvitoInsuranceContact, value); }
		}

		public bool? BbltelecomservicesContact {
			get { return _bbltelecomservicesContact; }
			set { Set(() => BbltelecomservicesContact, ref _bbltelecomservicesContact, value); }
		}

		public bool? KraftinorContact {
			get { return _kraftinorContact; }
			set { Set(() => KraftinorContact, ref _kraftinorContact, value); }
		}

		public bool? SectorAlarmContact {
			get { return _sectorAlarmContact; }
			set { Set(() => SectorAlarmContact, ref _sectorAlarmContact, value); }
		}

		/// <summary>
		/// Clears every row error, then removes the row; the Residents text is left as is, and
		/// IncreaseId values are renumbered only when saving.
		/// </summary>
		public RelayCommand<ResidentBirthDateViewModel> DeleteBirthYearCommand {
			get {
				return DoCommand(ref _deleteBirthYearCommand, model => {
					ResetErrorListAntall();
					ListBirthYearResidentModel.Remove(model);
				});

			}
		}

		public RelayCommand UpdateResidentsYearCommand {
			get {
				return DoCommand(ref _loadBirthYearCommand, () => {

					// An empty Residents text leaves the existing rows untouched.
					if (string.IsNullOrEmpty(Residents)) {
						return;
					}

					var residentsCount = -1;
					// TryParse leaves residentsCount at 0 on failure, so non-numeric or negative
					// input ends with an empty row list.
					if (!int.TryParse(Residents, System.Globalization.NumberStyles.None, null, out residentsCount)) {
						// After the list is emptied, residentsCount is 0, so the add branch is
						// skipped and the remove branch has nothing to remove.
						ResetErrorListAntall();
						ResetListResidents();
					}

					// Example: Residents "3" with 1 row gives rowsToAdd 2, and the new rows get
					// Index 1 and 2 with IncreaseId 2 and 3.
					if (residentsCount > ListBirthYearResidentModel?.Count) {
						var listResidentModels = new List<ResidentBirthDateViewModel>();
						var rowsToAdd = residentsCount - ListBirthYearResidentModel.Count;

						for (var i = 0; i < rowsToAdd; i++) {

							var newResidentModel = new ResidentBirthDateViewModel(new BirthYearResident() { IncreaseId = ListBirthYearResidentModel.Count + i + 1 }, this) {
								Index = ListBirthYearResidentModel.Count + i,
								Mode = ListBirthYearResidentModel.Count + i == 0 && BaseApp<User>.Instance.User.DateOfBirth != null ? FormMode.View : FormMode.Edit
							};
							// The row at position 0 stands for the account holder: it takes the
							// user's birth year and IncreaseId 1, or stays editable when no birth
							// date is known.
							if ((ListBirthYearResidentModel.Count + i == 0) && BaseApp<User>.Instance.User != null) {
								if (BaseApp<User>.Instance.User.DateOfBirth != null) {
									newResidentModel.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year.ToString();
									newResidentModel.Model.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year;
									newResidentModel.Model.IncreaseId = 1;
								} else {
									newResidentModel.Mode = FormMode.Edit;
								}
							}

							listResidentModels.Add(newResidentModel);
						}

						ResetErrorListAntall();
						// New rows are collected first and added with one AddRange call rather
						// than one Add per row.
						ListBirthYearResidentModel.AddRange(listResidentModels);

					}

					// Example: Residents "1" with 3 rows gives rowsToRemove 2 and RemoveRange(1,
					// 2), keeping row 0; Residents "0" removes every row.
					if (residentsCount < ListBirthYearResidentModel?.Count) {
						var rowsToRemove = ListBirthYearResidentModel.Count - residentsCount;

						ResetErrorListAntall();
						ListBirthYearResidentModel.RemoveRange(residentsCount, rowsToRemove);
					}

					// After resizing, row 0's model year is synced to the user's birth year;
					// without a birth date, row 0 is forced into Edit and its Year text is set
					// from Model.Year only when the two differ.
					if (ListBirthYearResidentModel != null && ListBirthYearResidentModel.Count > 0) {
						if (BaseApp<User>.Instance.User.DateOfBirth != null) {
							ListBirthYearResidentModel [0].Model.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year;
						} else {
							ListBirthYearResidentModel [0].Mode = FormMode.Edit;
							if (ListBirthYearResidentModel [0].Year != ListBirthYearResidentModel [0].Model.Year.ToString()) {
								ListBirthYearResidentModel [0].Year = ListBirthYearResidentModel [0].Model.Year.ToString();
							}
						}
					}
				});

			}
		}

		/// <summary>
		/// Appends an empty editable row with Index equal to the current count; the Residents text
		/// is not changed.
		/// </summary>
		public RelayCommand AddMoreBirthYearCommand {
			get {
				return DoCommand(ref _addMoreBirthYearCommand, () => {
					ResetErrorListAntall();
					ListBirthYearResidentModel.Add(new ResidentBirthDateViewModel(new BirthYearResident(), this) { Index = ListBirthYearResidentModel.Count, Mode = FormMode.Edit });
				});

			}
		}

		public RelayCommand BackFromAdditionInfoCommand {
			get {
				return DoCommand(ref _backFromAdditionInfoCommand, () => {
					ResetUserError();
					Navigator.GoBack();
				});

			}
		}

		/// <summary>
		/// A pending post-login target is read and cleared before navigating, so it is used once;
		/// otherwise a notice is shown and the main menu opens when it is dismissed.
		/// </summary>
		public RelayCommand SkipAdditionInfoRegisterCommand {
			get {
				return DoCommand(ref _skipAdditionInfoRegisterCommand, () => {
					ResetUserError();
					if (!string.IsNullOrEmpty(ViewModelLocator.NavigateAfterLoggedIn)) {
						var returnPageKey = ViewModelLocator.NavigateAfterLoggedIn;
						ViewModelLocator.NavigateAfterLoggedIn = string.Empty;
						Navigator.ClearAndNavigateTo(returnPageKey);
					} else {
						Dialog.ShowError(AppResources.AlertForSkipButton, AppResources.LabelNotice, AppResources.ButtonOK, () => {
							Navigator.ClearAndNavigateTo("MainMenuForMember");
						});
					}
				});

			}
		}

		/// <summary>
		/// A failed VerifyUser returns before the loading indicator appears; once shown,
		/// UpdateUserProfile hides it on both success and failure.
		/// </summary>
		public RelayCommand<bool> SaveAdditionInfoRegisterCommand {
			get {
				return DoCommand(ref _saveAdditionInfoRegisterCommand, async isback => {
					ResetUserError();
					if (!VerifyUser()) {
						return;
					}

					_loading.Show();
					var userManager = new UserManager();
					await UpdateUserProfile(userManager, isback);
				});

			}

		}

		/// <summary>
		/// Constructor for the ActivateCardAdditionInfo page
		/// </summary>
		public ActivateCardAdditionInfoViewModel(IBBLNavigationService navigator, IDialogService dialogService, ILoadingService loading) : base(navigator, dialogService, loading) {
			// The collection is created once here; the other members change it in place.
			ListBirthYearResidentModel = new RangeUpdateCollection<ResidentBirthDateViewModel>();
		}

		public void ResetListResidents()
		{
			// Emptied in place, so bound views see the change on the same collection.
			ListBirthYearResidentModel.RemoveRange(0, ListBirthYearResidentModel.Count);
		}

		/// <summary>
		/// Sets the default value of Residents if they aren't set yet
		/// </summary>
		public override async void ApplyDefaultValue()
		{
			// Runs the resize logic against whatever Residents text the page holds at this point.
			UpdateResidentsYearCommand.Execute(null);
		}

		public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
		{
			base.SendUserBehavior(timeAccess, timeStay);

			// After the base report, sends this screen's view event with its access time and stay
			// duration.
			KeenManager.Keen.SendScreenBehavior("ActivateCard_AdditionInfo", null, null, null, null, timeAccess, timeStay, "View", null, null);
		}

		/// <summary>
		/// Loads the user profile and fills the page with its values
		/// </summary>
		public async void ApplyUserValue()
		{
			var userManager = new UserManager();

			// A failed or empty response returns quietly and leaves the page as it was.
			var userResponse = await userManager.GetUserProfile();
			if (!userResponse.Success || userResponse.Data == null) {
				return;
			}
			// A clone becomes the shared user, and the page reads its values from this copy.
			BaseApp<User>.Instance.User = userResponse.Data.Clone();
			var userShare = BaseApp<User>.Instance.User;

			if (userShare == null) {
				return;
			}

			if (ListBirthYearResidentModel.Count > 0) {
				ResetErrorListAntall();
				ListBirthYearResidentModel.RemoveRange(0, ListBirthYearResidentModel.Count);
			}

			// Get BirthYearResident from user
			if (userShare.NewBirthYearResidents != null && userShare.NewBirthYearResidents.Count > 0) {
				var listResidentModels = new List<ResidentBirthDateViewModel>();

				// Rows are ordered by IncreaseId so the first one stands for the account holder;
				// it shows in View with its Year replaced by the birth-date year when the user has
				// a birth date.
				var residents = userShare.NewBirthYearResidents.OrderBy(i => i.IncreaseId).ToList();
				for (int i = 0; i < residents.Count; i++) {
					var newResidentModel = new ResidentBirthDateViewModel(residents [i], this) {
						Index = ListBirthYearResidentModel.Count + i,
						Mode = i == 0 ? FormMode.View : FormMode.Edit,
					};

					if (i == 0 && BaseApp<User>.Instance.User != null) {
						if (BaseApp<User>.Instance.User.DateOfBirth != null) {
							newResidentModel.Year = BaseApp<User>.Instance.User.DateOfBirth.Value.Year.ToString();
						} else {
							newResidentModel.Mode = FormMode.Edit;
						}
					} else {
						newResidentModel.Mode = FormMode.Edit;
					}

					listResidentModels.Add(newResidentModel);
				}

				ResetErrorListAntall();
				ListBirthYearResidentModel.AddRange(listResidentModels);
			} else {
				ResetErrorListAntall();
			}

			if (ListBirthYearResidentModel.Count > 0) {
				// Row 0 is disabled whenever it already holds a Year text.
				ListBirthYearResidentModel [0].IsDisabled = !string.IsNullOrEmpty(ListBirthYearResidentModel [0].Year);
			}

			// An empty or "0" count is normalized to "0"; setting Residents here does not resize
			// the rows, since its setter only raises a change.
			Residents = string.IsNullOrEmpty(userShare.Residents) || userShare.Residents == "0" ? "0" : userShare.Residents;
			// Going through the DateOfBirth setter also rewrites row 0's year and calls its
			// SaveData.
			DateOfBirth = userShare.DateOfBirth;
			ErrorResident = string.Empty;
			ErrorDateOfBirth = string.Empty;
			LeisureHouse = userShare.LeisureHouse;
			IxvitoInsuranceContact = userShare.IxvitoInsuranceContact;
			BbltelecomservicesContact = userShare.BbltelecomservicesContact;
			KraftinorContact = userShare.KraftinorContact;
			SectorAlarmContact = userShare.SectorAlarmContact;
			House = userShare.House;
			Gender = userShare.Gender;
			CarsInHouseHold = userShare.CarsInHouseHold;

			// The birthday field is locked once the profile already has a birth date.
			IsDisableBirthday = userShare.DateOfBirth != null;
		}

		/// <summary>
		/// Verifies that the data in the user object is valid.
		/// Shows an error message if it isnt.
		/// </summary>
		/// <returns><c>true</c>, if user was verifyed, <c>false</c> otherwise.</returns>
		private bool VerifyUser()
		{
			// Lenient branch: rows are checked only when Residents is non-empty, and no
			// ErrorResident message is set.
			if (!ShouldValidateData) {
				var successRes = true;

				if (!string.IsNullOrEmpty(Residents)) {
					foreach (var item in ListBirthYearResidentModel) {
						if (!item.IsValidYear()) {
							successRes = false;
						}
					}
				}

				return successRes;
			} else {
				var success = true;
				if (string.IsNullOrEmpty(Residents)) {
					success = false;
					ErrorResident = AppResources.ErrorInvalidResidents;
				}

				// The loop does not stop at the first failure, so IsValidYear is called on every
				// row.
				foreach (var item in ListBirthYearResidentModel) {
					if (!item.IsValidYear()) {
						success = false;
					}
				}

				return success;
			}
		}


		private void ResetUserError()
		{
			ErrorResident = string.Empty;
			ErrorDateOfBirth = string.Empty;
		}

		/// <summary>
		/// Replaces the shared user only when the response carried data; with no await inside, it
		/// completes synchronously.
		/// </summary>
		private async System.Threading.Tasks.Task SaveUser(User model)
		{
			if (model != null) {
				BaseApp<User>.Instance.User = model;
			}
		}

		private async System.Threading.Tasks.Task UpdateUserProfile(UserManager userManager, bool isBack = false)
		{
			// Each row is saved and renumbered by position, so after the middle of three rows is
			// deleted the remaining rows get IncreaseId 1 and 2.
			var birthYearResidents = new List<BirthYearResident>();
			if (ListBirthYearResidentModel != null && ListBirthYearResidentModel.Count > 0) {

				for (int i = 0; i < ListBirthYearResidentModel.Count; i++) {
					var item = ListBirthYearResidentModel [i];
					ListBirthYearResidentModel [i].SaveData();
					item.Model.IncreaseId = i + 1;
					birthYearResidents.Add(item.Model);
				}
			} else {
				// With no rows, the list is sent as null and Residents as "0".
				birthYearResidents = null;
			}

			var request = new UpdateProfileRequest();
			request.UserId = BaseApp<User>.Instance.User.UserId;
			request.Username = BaseApp<User>.Instance.User.Username;
			request.Mobile = BaseApp<User>.Instance.User.MobilePhone;
			request.BirthDate = DateOfBirth;
			request.Gender = Gender;
			request.House = House;
			// Unset (null) consent and house flags are sent as false.
			request.LeisureHouse = LeisureHouse ?? false;
			// Residents is sent as the row count, e.g. 3 rows give "3", whatever the Residents
			// text holds.
			request.Residents = birthYearResidents == null ? "0" : birthYearResidents.Count.ToString();
			request.BirthYearResidents = birthYearResidents;
			request.BbltelecomservicesContact = BbltelecomservicesContact.HasValue ? BbltelecomservicesContact.Value : false;
			request.KraftinorContact = KraftinorContact ?? false;
			request.SectorAlarmContact = SectorAlarmContact ?? false;
			request.IxvitoInsuranceContact = IxvitoInsuranceContact.HasValue ? IxvitoInsuranceContact.Value : false;
			if (_carsinhousehold < 0) {
				request.CarsInHousehold = null;
			} else {
				request.CarsInHousehold = CarsInHouseHold;
			}
			var response = await userManager.UpdateUserProfile(request);
			if (response.Success) {
				await SaveUser(response.Data);

				_loading.Hide();
				// Navigation order: the return page key first, then isBack, then a pending
				// post-login target, else the main menu.
				if (!string.IsNullOrEmpty(_returnPageKey)) {
					Navigator.BackTo(_returnPageKey);
				} else if (isBack) {
					Navigator.GoBack();
				} else if (!string.IsNullOrEmpty(ViewModelLocator.NavigateAfterLoggedIn)) {
					var returnPageKey = ViewModelLocator.NavigateAfterLoggedIn;
					ViewModelLocator.NavigateAfterLoggedIn = string.Empty;
					// The stack is reset to the main menu and the pending target is pushed on top,
					// unless the target is the main menu itself.
					Navigator.ClearAndNavigateTo("MainMenuForMember");
					if (returnPageKey != "MainMenuForMember") {
						Navigator.NavigateTo(returnPageKey);
					}
				} else {
					Navigator.ClearAndNavigateTo("MainMenuForMember");
				}

			} else {
				// On failure the indicator is hidden, the server message is shown, and the page
				// stays open with its data.
				_loading.Hide();
				await Dialog.ShowError(response.Error.Message, AppResources.ErrorLabel, AppResources.ButtonOK, () => {

				});
			}
		}

		/// <summary>
		/// Clears the Error text of every row; callers run it before adding, removing or rebuilding
		/// rows.
		/// </summary>
		private void ResetErrorListAntall()
		{
			foreach (var item in ListBirthYearResidentModel) {
				item.Error = string.Empty;
			}
		}
	}
}
