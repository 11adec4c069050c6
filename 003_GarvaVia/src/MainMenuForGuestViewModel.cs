/*
 * Drives the guest main menu's login button and finishes a third-party login once it reports back.
 * The login command subscribes to `OnLoginCompleteMessage` and then starts the login through
 * `_userManager.IS3Login`. The message handler runs `OnLoginSuccess`, which stores the returned
 * tokens on the shared `BaseApp<User>.Instance` and loads the user's profile with them. It then
 * asks the user manager to classify the account, picks one login state from the result and lets a
 * `LoginContext` built around that state carry on. The loading indicator is shown for the whole
 * sequence.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Implementation;
using GarvaVia.Interface;
using GarvaVia.Messenger;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GarvaVia
{
    public class MainMenuForGuestViewModel : StaticMainMenuViewModel
    {
        public RelayCommand LoginButtonClickCommand // if we are logging them, they are no longer guest
        {
            get
            {
                return this.DoCommand(ref _loginButtonClickCommand, () =>
                {
                    this.SendKeenClick("MainMenu-" + LoginText);

                    // Unregistering before registering keeps at most one handler for this view
                    // model, so tapping login several times still runs `OnLoginSuccess` only once
                    // per completed login.
                    GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister<OnLoginCompleteMessage>(this);
                    // The handler calls `OnLoginSuccess` without awaiting it, so the message
                    // dispatch returns while the profile and user checks are still running.
                    GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<OnLoginCompleteMessage>(this, (message) => { this.OnLoginSuccess(message.Content); });
                    _userManager.IS3Login();
                });
            }
        }

        public MainMenuForGuestViewModel(IBBLNavigationService navigator, ILoadingService loading, IDialogService dialogService, IWebViewDialog webViewDialog) : base(navigator, loading, dialogService, webViewDialog) 
        {
        }
        private async Task OnLoginSuccess(Dictionary<string, string> identityData)
        {
            _loading.Show();

            //Get identity data from the 3rd party provider
            string idToken;
            // `TryGetValue` leaves the variable null when a key is absent, and those nulls are
            // stored on the token object as they are.
            identityData.TryGetValue("id_token", out idToken);
            string access_token;
            identityData.TryGetValue("access_token", out access_token);
            string refresh_token;
            identityData.TryGetValue("refresh_token", out refresh_token);
            string expires_in;
            // `expires_in` is read as seconds from now, for example "3600" at 10:00 local time
            // gives 11:00 converted to UTC. A missing or non-numeric value leaves the expiration
            // time null.
            identityData.TryGetValue("expires_in", out expires_in);

            //set identity token result to user app
            BaseApp<User>.Instance.Is3IdToken = new Is3IdToken()
            {
                IdToken = idToken,
                Token = access_token,
                RefreshToken = refresh_token,
                TokenExpirationTime = int.TryParse(expires_in, out int seconds) ? new System.DateTime?(System.DateTime.Now.AddSeconds(seconds).ToUniversalTime()) : default(System.DateTime?)
            };

            //Get user profile data from api
            var response = await _userManager.Is3GetUserProfile(BaseApp<User>.Instance.Is3IdToken.Token, BaseApp<User>.Instance.Is3IdToken.RefreshToken, BaseApp<User>.Instance.Is3IdToken.TokenExpirationTime);
            // If the profile request fails, the tokens stay stored but no state is chosen and only
            // the loading indicator is hidden.
            if (response.Success)
            {
                // The state stays null when none of the five flags is set, and `LoginContext` is
                // then built with null.
                GarvaVia.Interface.ILoginState state = null;
                Is3User is3User = response.Data;
                BaseApp<User>.Instance.Is3User = is3User;

                var is3CheckUserDataResponse = await _userManager.CheckUserData(is3User);

                if (is3CheckUserDataResponse.IsNotFoundUser)
                {
                    state = new NotFoundUserState();
                }
                else if (is3CheckUserDataResponse.IsMultipleUser)
                {
                    state = new MultipleUserFoundState();
                }
                else if (is3CheckUserDataResponse.IsActivatedUser)
                {
                    state = new ActivatedUserState();
                }
                else if (is3CheckUserDataResponse.IsNotActivatedUser)
                {
                    state = new NotActivatedUserState();
                }
                else if (is3CheckUserDataResponse.IsOtherCase)
                {
                    state = new OtherState();
                }

                // Not-found, multiple and other outcomes end the third-party session before the
                // context runs. Activated and not-activated users keep their session.
                if (is3CheckUserDataResponse.IsNotFoundUser || is3CheckUserDataResponse.IsMultipleUser || is3CheckUserDataResponse.IsOtherCase)
                {
                    IS3Logout(false);
                }

                //Create new login context and request
                var loginContext = new LoginContext(state)
                {
                    User = is3CheckUserDataResponse.Data?.User,
                    Is3User = is3User,
                    ErrorMessage = is3CheckUserDataResponse.Error?.Message
                };

                // The context is given the checked user, the third-party user and any error
                // message before `Request` hands control to the chosen state.
                loginContext.Request();
            }

            // Reached after both the success path and a failed profile request.
            _loading.Hide();
        }
    }
}
