/*
 * Login state for a user whose card is not yet activated. It builds a read-only activation view
 * model from the resolved services and the Is3User details, then navigates to it. Unlike the other
 * success states, it does not store the user on the app instance.
 */
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;

using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using GarvaVia.Helpers;

namespace GarvaVia.Implementation
{
    public class NotActivatedUserState : ILoginState
    {
        /// <summary>
        /// Services are resolved from the locator on every access.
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
            var vm = new ActivateCardReadOnlyViewModel(Navigator, Dialog, Loading, WebViewDialog)
            {
                Model = context.Is3User

            };

            Navigator.NavigateTo("ActivateCardReadOnly", vm);
        }
    }
}
