/*
 * Failed-login states that show a notice offering to call the partner company. Handle copies the
 * error text and Is3User details from the context, and each subclass builds its message from them
 * in Error.
 */
using System;
using System.Text.RegularExpressions;

using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using GarvaVia.ViewModel;

using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;

namespace GarvaVia.Implementation
{
    public abstract class LoginFailState : ILoginState
    {
        protected string _errorMessage;
        protected Is3User _is3User;

        protected abstract string Error { get; }
        protected IBBLNavigationService Navigator
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IBBLNavigationService>();
            }
        }
        protected IDialogService Dialog
        {
            get { return ServiceLocator.Current.GetInstance<IDialogService>(); }
        }

        public virtual void Handle(LoginContext context)
        {
            _errorMessage = context.ErrorMessage;
            _is3User = context.Is3User;
            // Error is read only after both fields are set, since the subclasses format from them.
            CallPartner(UserManager.Company.Phone, Error);
        }

        /// <summary>
        /// With a phone number, the dialog offers a call button that opens the number in an
        /// external app; without one, only a notice about the missing number appears.
        /// </summary>
        void CallPartner(string url, string message)
        {
            if (!string.IsNullOrEmpty(url))
            {
                Dialog.ShowMessage(message, AppResources.LabelNotice,
                                  String.Format(AppResources.CallButton, UserManager.Company.Name), AppResources.LaterButton, isOk =>
                {
                    if (isOk)
                    {
                        Navigator.OpenExternalApp(url);
                    }
                });
            }
            else
            {
                Dialog.ShowMessage(AppResources.LabelNoticePhoneEmpty, AppResources.LabelNotice);
            }
        }
    }

    public class MultipleUserFoundState : LoginFailState
    {
        protected override string Error
        {
            get
            {
                // The leading digits of the message become the count: "3 found" gives "3", which
                // is formatted together with the mobile, birthdate and company name. Text without
                // leading digits is shown unchanged.
                if (Regex.IsMatch(_errorMessage, "^[0-9]+"))
                {
                    Match match = Regex.Matches(_errorMessage, "^[0-9]+")[0];
                    return string.Format(AppResources.ErrorMoreThanOneUser, match.Value, _is3User.Mobile, _is3User.Birthdate, UserManager.Company.Name);
                }
                else
                    return _errorMessage;
            }
        }
    }

    public class NotFoundUserState : LoginFailState
    {
        protected override string Error
        {
            get
            {
                // The server message is itself the format string: {0} is the mobile, {1} the
                // birthdate and {2} the company name.
                return string.Format(_errorMessage, _is3User.Mobile, _is3User.Birthdate, UserManager.Company.Name);
            }
        }
    }

    public class OtherState : LoginFailState
    {
        protected override string Error
        {
            get
            {
                // Shows the server message unchanged.
                return _errorMessage;
            }
        }
    }
}
