/*
 * Login state for an activated user: stores the user on the app instance, then opens the member
 * main menu, or a page requested before login.
 */
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;

using CommonServiceLocator;

namespace GarvaVia.Implementation
{
    public class ActivatedUserState : ILoginState
    {
        public IBBLNavigationService Navigator
        {
            get { return ServiceLocator.Current.GetInstance<IBBLNavigationService>(); }
        }
        public ActivatedUserState()
        {
        }

        public void Handle(LoginContext context)
        {
            BaseApp<User>.Instance.User = context.User;

            NavigateAfterLoggedIn();
        }
        /// <summary>
        /// The pending page is cleared before navigating so it is used once. The main menu becomes
        /// the root, and the requested page is pushed on top unless it is the main menu itself.
        /// </summary>
        async void NavigateAfterLoggedIn()
        {
            if (!string.IsNullOrEmpty(ViewModelLocator.NavigateAfterLoggedIn))
            {
                var goToPage = ViewModelLocator.NavigateAfterLoggedIn;

                ViewModelLocator.NavigateAfterLoggedIn = string.Empty;
                Navigator.ClearAndNavigateTo("MainMenuForMember");

                if (goToPage != "MainMenuForMember")
                {
                    Navigator.NavigateTo(goToPage);
                }
            }
            else
            {
                Navigator.ClearAndNavigateTo("MainMenuForMember");
            }
        }
    }
}
