/*
 * View model for a profile screen. It copies the app-wide user into a sub view model, then loads
 * the credit card and the profile behind a loading indicator. EditCommand takes a memento snapshot
 * before entering Edit mode, and CancelCommand restores it. SaveCommand validates the user and
 * card data, returns to View mode and persists both. Most navigation commands run CancelCommand
 * first, so unsaved edits are reverted before leaving. The FluentValidation validators at the end
 * of the file call back into a NewMyPageViewModel.
 */
using System;
using GalaSoft.MvvmLight.Views;
using System.Collections.Generic;
using Keen.Core;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;

using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.ViewModel.UserMemento;
using GarvaVia.ViewModel.SubViewModels;
using FluentValidation;
using FluentValidation.Results;

namespace GarvaVia
{
	public class NewMyPageViewModel : BaseViewModel
	{
		private string _txtHeaderText;
		private string _txtBonusCard;
		private string _txtPortalButton;
		private string _txtDateOfBirth;

		// Command
		private RelayCommand _changeLoginCommand;
		private RelayCommand _saveCommand;
		private RelayCommand _editCommand;
		private RelayCommand _bonusCommand;
		private RelayCommand _consentCommand;
		private RelayCommand _logoutCommand;
		private RelayCommand _addAccountCommand;
		private RelayCommand _portalCommand;
		private RelayCommand _medlemskortCommand;
		private RelayCommand _cancelCommand;
		private RelayCommand _backCommand;
		private RelayCommand _checkPortalButtonCommand;
		private RelayCommand _loadCompanyInfoCommand;

		// Manager
		private UserManager _userManager;

		/// <summary>
		/// Starts as View in ApplyDefaultValue. EditCommand sets it to Edit, and SaveCommand or
		/// CancelCommand set it back.
		/// </summary>
		private FormMode _formMode;
		/// <summary>
		/// Holds the snapshot taken by EditCommand. ApplyDefaultValue replaces it with a fresh
		/// ProspectMemory, so a snapshot from an earlier visit is discarded.
		/// </summary>
		private ProspectMemory _memory;
		private ViewModel.Validator.UserValidator _userValidator;
		private ViewModel.Validator.CreditCardValidator _cardValidator;
		private ValidationResult _validationResult;

		// SubViewModel
		private UserSubViewModel _userVM;
		private Is3UserSubViewModel _is3UserVM;
		private CreditCardSubViewModel _creditCardVM;

		/// <summary>
		/// Maps the first Is3 role name to a portal button label for CheckPortalButtonCommand.
		/// Roles mapped to "" produce an empty label.
		/// </summary>
		private Dictionary<string, string> _roleDict;

		#region Methods
		public ValidationResult ValidationResult
		{
			get
			{
				return _validationResult;
			}

			set
			{
				_validationResult = value;
				RaisePropertyChanged(() => ValidationResult);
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
				_formMode = value;
				RaisePropertyChanged(() => FormMode);
			}
		}
		#endregion

		#region Property
		public string HeaderText
		{
			get { return _txtHeaderText; }
			set
			{
				Set(() => HeaderText, ref _txtHeaderText, value);
			}
		}

		public string DateOfBirth
		{
			get { return _txtDateOfBirth; }
			set
			{
				_txtDateOfBirth = value;
				RaisePropertyChanged(() => DateOfBirth);
			}
		}

		/// <summary>
		/// Has no backing field and reads and writes the User model directly. A memento restore
		/// therefore changes this value without raising a notification.
		/// </summary>
		public string BankAccountCardNumber
		{
			get { return User.BankAccountCardNumber; }
			set
			{
				User.BankAccountCardNumber = value;

				RaisePropertyChanged(() => BankAccountCardNumber);
			}
		}

		/// <summary>
		/// Numbers of eight or more characters are split 4.2.rest, so "12345678901" becomes
		/// "1234.56.78901". Null, empty or shorter values are returned unchanged.
		/// </summary>
		public string BankAccountFormatted
		{
			get
			{
				if (!string.IsNullOrEmpty(BankAccountCardNumber) && BankAccountCardNumber.Length > 7)
				{
					var first = BankAccountCardNumber.Substring(0, 4);
					var middle = BankAccountCardNumber.Substring(4, 2);
					var last = BankAccountCardNumber.Substring(6);

					return first + "." + middle + "." + last;
				}

				return BankAccountCardNumber;
			}
		}

		public string PortalButtonText
		{
			get { return _txtPortalButton; }
			set
			{
				_txtPortalButton = value;
				RaisePropertyChanged(() => PortalButtonText);
			}
		}

		public string MementoBankAccountCardNumber
		{
			get { return _memory?.UserMemento?.BankAccountCardNumber; }
		}

		public List<BirthYearResident> NewBirthYearResidents
		{
			get { return User.NewBirthYearResidents; }
			set
			{
				User.NewBirthYearResidents = value;
				RaisePropertyChanged(() => NewBirthYearResidents);
			}
		}

		public User User
		{
			get { return _userVM?.Model; }
		}

		public Is3User Is3User
		{
			get { return _is3UserVM?.Model; }
		}
		#endregion

		#region Command
		public RelayCommand CheckPortalButtonCommand
		{
			get
			{
				// Starts with the app-wide Is3User role and then awaits the role list; only the
				// first role counts. A null or empty list, or an unknown role, gives "Portal". A
				// known role whose label differs from the current text gives that label. If the
				// label already matches the current text, the text is cleared.
				return _checkPortalButtonCommand ?? (_checkPortalButtonCommand = new RelayCommand(async () =>
				{
					PortalButtonText = BaseApp<User>.Instance.Is3User.Role;

					List<string> roles = await _userManager.Is3GetRoles();

					if (roles?.Count > 0)
					{
						if (!_roleDict.ContainsKey(roles[0]))
						{
							PortalButtonText = "Portal";
						}
						else if (PortalButtonText != _roleDict[roles[0]])
						{
							PortalButtonText = _roleDict[roles[0]];
						}
						else
						{
							PortalButtonText = string.Empty;
						}
					}
					else
					{
						PortalButtonText = "Portal";
					}
				}));
			}
		}

		public RelayCommand LoadCompanyInfoCommand
		{
			get
			{
				return DoCommand(ref _loadCompanyInfoCommand, async () =>
				{
					await _userManager.GetCompanyInfo();
				});
			}
		}

		public RelayCommand SaveCommand
		{
			get
			{
				return DoCommand(ref _saveCommand, async () =>
				{
					// Nothing is saved unless both card and user validation pass. The mode
					// switches to View before the awaited updates run. The user update receives
					// User.Clone() rather than User itself.
					if (IsFormValid())
					{
						FormMode = FormMode.View;
						
						await _userVM.UpdateUser(User.Clone());
						await _creditCardVM.SaveCreditCard(User.BankAccountCardNumber);

						RaisePropertyChanged(() => User);
					}
				});
			}
		}

		public RelayCommand EditCommand
		{
			get
			{
				return DoCommand(ref _editCommand, () =>
				{
					// The snapshot must be taken before entering Edit, because CancelCommand
					// restores from it.
					_memory.UserMemento = User.SaveMemento();
					FormMode = FormMode.Edit;
				});
			}
		}

		public RelayCommand CancelCommand
		{
			get
			{
				return DoCommand(ref _cancelCommand, () =>
				{
					// In View mode this does nothing, so the navigation commands can call it
					// unconditionally.
					if (FormMode == FormMode.Edit)
					{
						User.RestoreMemento(_memory.UserMemento);

						RaisePropertyChanged(() => User);

						// Re-assigns the restored number so that BankAccountCardNumber raises its
						// change notification.
						BankAccountCardNumber = User.BankAccountCardNumber;

						FormMode = FormMode.View;
					}
				});
			}
		}

		public RelayCommand MedlemskortCommand
		{
			get
			{
				return DoCommand(ref _medlemskortCommand, () =>
				{
					// Reverts pending edits before leaving the page, as BackCommand,
					// AddAccountCommand, PortalCommand and LogoutCommand also do.
					CancelCommand.Execute(null);
					Navigator.NavigateTo("MembershipCard");
				});
			}
		}

		public RelayCommand LogoutCommand
		{
			get
			{
				return DoCommand(ref _logoutCommand, () =>
				{
					CancelCommand.Execute(null);

					Loading.Show();
					IS3Logout(false);
					Cleanup();
				});
			}
		}

		public RelayCommand BackCommand
		{
			get
			{
				return DoCommand(ref _backCommand, () =>
				{
					CancelCommand.Execute(null);
					Navigator.GoBack();
				});
			}
		}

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

		public RelayCommand AddAccountCommand
		{
			get
			{
				return DoCommand(ref _addAccountCommand, () =>
				{
					CancelCommand.Execute(null);
					Navigator.NavigateTo("CreditCard");
				});
			}
		}

		public RelayCommand ChangeLoginCommand
		{
			get
			{
				return DoCommand(ref _changeLoginCommand, () =>
				{
					// Navigates with an empty callback.
					Navigator.NavigateTo("ChangeLogin", new Action(() =>
					{
					}));
				});
			}
		}

		public RelayCommand ConsentCommand
		{
			get
			{
				return DoCommand(ref _consentCommand, () =>
				{
					// If Company is null, a null URL is passed to the navigator.
					Navigator.NavigateTo("ExternalLink", UserManager.Company?.ConsentUrl);
				});
			}
		}

		public RelayCommand PortalCommand
		{
			get
			{
				return DoCommand(ref _portalCommand, () =>
				{
					CancelCommand.Execute(null);
					Navigator.NavigateTo("Portal", UserManager.Company?.PortalUrl);
				});
			}
		}
		#endregion


		#region Initialization and life cycle
		public NewMyPageViewModel(IBBLNavigationService navigationService, IDialogService dialogService, ILoadingService loading)
		{
			// Fixed role-to-label table that CheckPortalButtonCommand reads.
			_roleDict = new Dictionary<string, string>()
			{
				{ "StyreportalAdministrator", "Styreportal" },
				{ "ForkjopsrettBruker", "Portal" },
				{ "StyreportalBruker", "Styreportal" },
				{ "MedlemsportalBruker", "" },
				{ "EierportalBruker", "Eierportal" },
				{ "RevisorportalBruker", "Revisorportal" },
				{ "VaktmesterportalBruker", "Vaktmesterportal" },
				{ "KomiteportalBruker", "Komiteportal" },
				{ "SaksbehandlerportalBruker", "Saksbehandelerportal" }, //The difference in naming are intentional!
				{ "KundeportalBruker", "Kundeportal" },
				{ "AdministratorForkjopsrett", "Forkjøpsrettportal" },
				{ "AdministratorPortaler", "Administratorportal" },
				{ "HarfagreBruker", "" }
			};

			_navigator = navigationService;
			_dialog = dialogService;
			_loading = loading;

			_userManager = new UserManager();

			// The validators and sub view models all receive this instance.
			_userValidator = new ViewModel.Validator.UserValidator { VM = this };
			_cardValidator = new ViewModel.Validator.CreditCardValidator(this);

			// SubViewModel
			_userVM = new UserSubViewModel(this);
			_is3UserVM = new Is3UserSubViewModel(this);
			_creditCardVM = new CreditCardSubViewModel(this);
		}

		/// <summary>
		/// The method is async void, so callers cannot await it and it keeps running after
		/// returning. Defaults are reset before the user is cloned. The credit card loads before
		/// the profile while the indicator shows. DateOfBirth is formatted only after the profile
		/// is loaded, so 5 March 1990 becomes "05.03.1990".
		/// </summary>
		public async override void ApplyDefaultValue()
		{
			base.ApplyDefaultValue();
			
			PortalButtonText = "Min Portal";

			HeaderText = Resources.AppResources.HeaderMyPage;

			_memory = new ProspectMemory();

			FormMode = FormMode.View;

			_userVM.CloneUser(BaseApp<User>.Instance.User);

			if (BaseApp<User>.Instance.Is3User != null)
			{
				_is3UserVM.Model = BaseApp<User>.Instance.Is3User.Clone();
				RaisePropertyChanged(() => Is3User);
			}

			Loading.Show();

			// Get Credit Card first
			await _creditCardVM.LoadCreditCard();

			await _userVM.GetProfile();

			Loading.Hide();

			RaisePropertyChanged(() => User);

			if (User.DateOfBirth != null)
			{
				DateOfBirth = User.DateOfBirth.Value.ToString("dd.MM.yyyy");
			}
		}

		public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
		{
			base.SendUserBehavior(timeAccess, timeStay);

			// Reports the screen visit and its duration to Keen under a fixed screen name.
			KeenManager.Keen.SendScreenBehavior("PageMainMenu_MyPage", null, null, null, null, timeAccess, timeStay, "View", null, null);
		}
		#endregion

		/// <summary>
		/// Wraps a credit card reload in the loading indicator for callers outside this class.
		/// </summary>
		public async Task LoadCreditCard()
		{
			Loading.Show();
			await _creditCardVM.LoadCreditCard();
			Loading.Hide();
		}

		/// <summary>
		/// Names and mobile come from the local Is3User copy. The birthdate comes from the app-wide
		/// Is3User. The names are also written to the app-wide User. The change is persisted only
		/// when shouldUpdateUser is true.
		/// </summary>
		public async Task MergeIs3InfoToUserModel(bool shouldUpdateUser)
		{
			User.LastName = Is3User.LastName;
			User.FirstName = Is3User.FirstName;
			User.MobilePhone = Is3User.Mobile;

			// Throws if the app-wide Is3User birthdate is not exactly dd.MM.yyyy; an empty one keeps
			// the stored date. It uses the same format that ApplyDefaultValue writes to DateOfBirth.
			var birthDate = string.IsNullOrEmpty(BaseApp<User>.Instance.Is3User.Birthdate) ? User.DateOfBirth : DateTime.ParseExact(BaseApp<User>.Instance.Is3User.Birthdate, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
			User.DateOfBirth = birthDate;

			BaseApp<User>.Instance.User.LastName = Is3User.LastName;
			BaseApp<User>.Instance.User.FirstName = Is3User.FirstName;

			if (shouldUpdateUser)
			{
				await _userVM.UpdateUser(User.Clone());
			}
		}

		public void UpdateBankAccountNumber( string bankNumber )
		{
			BankAccountCardNumber = bankNumber;
		}

		/// <summary>
		/// Used as a validation predicate with a side effect. If the box is empty but the memento
		/// held a number, the old number is put back and the check fails. For example, with memento
		/// "1234567890" and an empty box, the number is restored and false is returned. Every other
		/// case passes.
		/// </summary>
		public bool HasValidCreditCards( int count )
		{
			if( string.IsNullOrEmpty(BankAccountCardNumber) &&                                 // BankAccount box is empty
				!string.IsNullOrEmpty( _memory?.UserMemento?.BankAccountCardNumber ) )         // Master had filled it before. ( Prospect donot have filled before )
			{
				BankAccountCardNumber = _memory.UserMemento.BankAccountCardNumber;

				return false;
			}

			return true;
		}

		/// <summary>
		/// Null and empty are treated as equal, so an unchanged number passes even if it is in the
		/// list. A changed number fails when any card has exactly the same CardNumber.
		/// </summary>
		public bool NotExistInCreditCards(List<CreditCard> listCards)
		{
			//if same as Memento BankAccountCardNumber,  just return true. 
			if (( _memory?.UserMemento?.BankAccountCardNumber ?? "") == (BankAccountCardNumber ?? ""))
				return true;

			return !listCards.Exists(item => item.CardNumber == BankAccountCardNumber);
		}

		/// <summary>
		/// The card check runs only when a card model exists, and only its first error is shown in
		/// a dialog. User validation still runs and updates ValidationResult even when the card
		/// check fails.
		/// </summary>
		private bool IsFormValid()
		{
			bool creditCardValid = true;

			if (_creditCardVM.Model != null)
			{
				var cardValidationResult = _cardValidator.Validate(_creditCardVM.Model);

				creditCardValid = cardValidationResult.IsValid;

				if( !cardValidationResult.IsValid )
				{
					Dialog.ShowMessage( cardValidationResult.Errors[0].ErrorMessage, Resources.AppResources.ErrorLabel );
				}
			}
			
			ValidationResult = _userValidator.Validate(User);
			return ValidationResult.IsValid && creditCardValid;
		}
	}

	/// <summary>
	/// Validates the user's card number and the birth-year entries of residents.
	/// </summary>
	public class UserValidator : AbstractValidator<User>
	{
		public UserValidator(NewMyPageViewModel VM)
		{
			// An empty card number is allowed; a non-empty one must pass
			// ValidateUtil.IsCardNumber.
			RuleFor(user => user.BankAccountCardNumber)
				.Must(BeAValidBankAccountCardNumber).WithMessage(Resources.AppResources.ErrorInvalidCreditCard);

			// Only entries whose list index is below the numeric Residents value are checked. With
			// Residents "2" and four entries, only indices 0 and 1 are validated. A null or
			// non-numeric Residents value skips all entries.
			RuleForEach(user => user.NewBirthYearResidents)
				.Where(i => VM.User.Residents != null && int.TryParse(VM.User.Residents, out var residentsInt) ? VM.User.NewBirthYearResidents.IndexOf(i) < residentsInt : false)
				.SetValidator(new BirthYearResidentValidator());
		}

		private bool BeAValidBankAccountCardNumber(string cardNumber)
		{
			return string.IsNullOrEmpty(cardNumber) || ValidateUtil.IsCardNumber(cardNumber);
		}
	}

	public class CreditCardValidator : AbstractValidator<List<CreditCard>>
	{
		public CreditCardValidator(NewMyPageViewModel VM)
		{
			// Both rules delegate to view model methods, so the result depends on that view
			// model's state at validation time.
			RuleFor(cards => cards.Count)
				.Must(VM.HasValidCreditCards).WithMessage(Resources.AppResources.CannotDeleteFirstItem);

			RuleFor(cards => cards)
				.Must(VM.NotExistInCreditCards).WithMessage(Resources.AppResources.ErrorSameBankAccountNumber);
		}
	}

	public class BirthYearResidentValidator : AbstractValidator<BirthYearResident>
	{
		public BirthYearResidentValidator()
		{
			// NotEmpty fails for 0, giving the empty-year message, while the Must rule accepts 0.
			// A negative year such as -5 gets the invalid-year message. A positive year is checked
			// by IsBirthYearCorrect on its decimal string.
			RuleFor(x => x.Year).NotEmpty().WithMessage(Resources.AppResources.ErrorYearNumberEmpty)
				.Must(BeAValidBirthYearResident).WithMessage(Resources.AppResources.ErrorInvalidYearNumber);
		}

		private bool BeAValidBirthYearResident(int residentYear)
		{
			return residentYear == 0 || (residentYear > 0 && ValidateUtil.IsBirthYearCorrect(residentYear.ToString()));
		}
	}
}
