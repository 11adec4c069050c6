/*
 * Login state that stores the user on the app instance and opens the card and bank account
 * activation screen, passing true as the navigation parameter.
 */
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;

using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using GarvaVia.Helpers;

namespace GarvaVia.Implementation
{
    class FakeNotActivateUserState : ILoginState
    {
        /// <summary>
        /// Each service is resolved from the service locator on every access; Handle uses only
        /// Navigator.
        /// </summary>
        protected IBBLNavigationService Navigator
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IBBLNavigationService>();
            }
        }
        protected ILoadingService Loading
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ILoadingService>();
            }
        }
        protected IDialogService Dialog
        {
            get { return ServiceLocator.Current.GetInstance<IDialogService>(); }
        }

        protected IWebViewDialog WebViewDialog
        {
            get { return ServiceLocator.Current.GetInstance<IWebViewDialog>(); }
        }


        public void Handle(LoginContext context)
        {
            BaseApp<User>.Instance.User = context.User;
            Navigator.NavigateTo("ActivateCardBankAccount", true);
        }
    }
}
