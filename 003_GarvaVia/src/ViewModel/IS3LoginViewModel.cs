using System;
using GarvaVia.DAL;
using GarvaVia.Navigator;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// Model of the Is3 sign-in screen: the request the platform signs in with, built from
    /// Is3Config. The platform posts OnLoginCompleteMessage with the tokens when it is done.
    /// </summary>
    public class IS3LoginViewModel : BaseViewModel<Is3LoginRequest>
    {
        public IS3LoginViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }

        /// <summary>
        /// Built on each appearance, because GetCompanyInfo rebuilds the Is3Config endpoints.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            Model = new Is3LoginRequest()
            {
                ClientId = Is3Config.CLIENT_ID,
                ClientSecret = Is3Config.CLIENT_SECRET,
                Scope = "openid profile offline_access",
                AuthorizeUrl = new Uri(Is3Config.AUTHORIZATION_ENDPOINT),
                RedirectUrl = new Uri(Is3Config.REDIRECT_URL),
                AccessTokenUrl = new Uri(Is3Config.TOKEN_ENDPOINT)
            };
        }
    }
}
