/*
 * Backs a change-password dialog. ValidateLogin checks the two bound password fields. The update
 * command sends the new password through UserManager and closes the dialog only when the call
 * reports success. Cancel closes the dialog without any check.
 */
using System;
using GalaSoft.MvvmLight;
using GarvaVia.Helpers;
using Newtonsoft.Json;
using GalaSoft.MvvmLight.Views;
using GarvaVia.Interface;
using GalaSoft.MvvmLight.Command;

using GarvaVia.Navigator;
using FluentValidation;
using GarvaVia.Resources;


namespace GarvaVia.ViewModel
{
	public class ValidatePasswordViewModel : BaseViewModel
	{
		/// <summary>
		/// Every field starts as an empty string, so bindings and ValidateLogin begin with empty
		/// text rather than null.
		/// </summary>
		private string _errorPassword = string.Empty;
		private string _errorRePassword = string.Empty;
		private string _password = string.Empty;
		private string _rePassword = string.Empty;
		private string _userMessage = string.Empty;
		private string _title = string.Empty;
		private RelayCommand _updatePasswordCommand;
		private RelayCommand _cancelPasswordCommand;

		public string UserMessage
		{
			get
			{
				return _userMessage;
			}
			set
			{
				// Set raises PropertyChanged only when the new value differs from the stored one.
				Set(() => UserMessage, ref _userMessage, value);
			}
		}

		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				Set(() => Title, ref _title, value);
			}
		}

		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				Set(() => Password, ref _password, value);
			}
		}

		public string RePassword
		{
			get
			{
				return _rePassword;
			}
			set
			{
				Set(() => RePassword, ref _rePassword, value);
			}
		}

		public string ErrorPassword
		{
			get
			{
				return _errorPassword;
			}
			set
			{
				Set(() => ErrorPassword, ref _errorPassword, value);
			}
		}

		public string ErrorRePassword
		{
			get
			{
				return _errorRePassword;
			}
			set
			{
				Set(() => ErrorRePassword, ref _errorRePassword, value);
			}
		}

		public RelayCommand UpdatePasswordCommand
		{
			get
			{
				// ValidateLogin is handed to DoCommand as a second delegate, alongside the update
				// action.
				return DoCommand(ref _updatePasswordCommand,
                    async () => 
					{
                        var userManager = new UserManager();
                        var data = await userManager.ChangeNewPassword(Password);
                        // On failure the dialog stays open and no error text is set.
                        if (data.Success)
                        {
							Navigator.DismissDialog();
                        }
					},
					ValidateLogin
				);
			}
		}

		public RelayCommand CancelPasswordCommand
		{
			get
			{
				return DoCommand(ref _cancelPasswordCommand,
					() =>
					{
                        Navigator.DismissDialog();
					}
				);
			}
		}

		public ValidatePasswordViewModel(IBBLNavigationService navigator) 
        {
            _navigator = navigator;
		}

        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
        }

        protected bool ValidateLogin() 
		{
            bool valid = true;

            // The checks run in order, and only the first failure sets ErrorPassword. For example,
            // "abc" against "abd" reports the mismatch, and the strength rule is not checked. This
            // method never touches ErrorRePassword.
            if (string.IsNullOrWhiteSpace(Password)) {
                ErrorPassword = AppResources.LabelPutYourEmailPassword;
                valid = false;
            } else if (Password != RePassword) {
                ErrorPassword = AppResources.LabelPasswordNotMatch;
                valid = false;
            } else if (!ValidateUtil.IsValidPassword(Password)) {
                ErrorPassword = AppResources.LabelPasswordLengthRequirement;
                valid = false;
            } else {
                // Clearing the error here removes a message left by an earlier failed attempt.
                ErrorPassword = string.Empty;
            }
            return valid;
		}
	}
}
