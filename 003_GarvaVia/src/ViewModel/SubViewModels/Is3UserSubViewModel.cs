/*
 * Holds the signed-in user's Is3 profile for the my-page screen. GetProfile uses the stored Is3
 * token to fetch the profile, puts a Clone() of it in Model and the received object in the
 * app-wide state, and logs out on 401 or 403.
 */
using GarvaVia.DAL;
using System.Threading.Tasks;

namespace GarvaVia.ViewModel.SubViewModels
{
    public class Is3UserSubViewModel : BaseViewModel<Is3User>
    {
        NewMyPageViewModel _parent;
        UserManager _userManager;

        public Is3UserSubViewModel(NewMyPageViewModel parent)
        {
            _parent = parent;
            _userManager = new UserManager();

            if (BaseApp<User>.Instance.Is3User != null)
            {
                // Model starts from the shared Is3User's Clone() and stays unset if none is
                // stored.
                this.Model = BaseApp<User>.Instance.Is3User.Clone();
            }
        }

        public async Task GetProfile(bool shouldUpdateUser = true)
        {
            // Without a token the method returns before the loading indicator is shown.
            if (string.IsNullOrEmpty(BaseApp<User>.Instance.Is3IdToken?.Token))
            {
                return;
            }

            _parent.Loading.Show();

            var response = await _userManager.Is3GetUserProfile(
                    BaseApp<User>.Instance.Is3IdToken.Token,
                    BaseApp<User>.Instance.Is3IdToken.RefreshToken,
                    BaseApp<User>.Instance.Is3IdToken.TokenExpirationTime);

            if (response.Success)
            {
                this.Model = response.Data.Clone();
                BaseApp<User>.Instance.Is3User = response.Data;
            }
            else if (response.Error?.Code == 403 || response.Error?.Code == 401)
            {
                // Only 401 and 403 force a logout; other failures leave Model and the shared
                // profile as they were.
                ForceLoggingOut();
            }

            _parent.Loading.Hide();
        }

        private bool ShouldUpdateIs3Token()
        {
            // True only when an expiry is set, now is at or after it, and a refresh token exists.
            // For example, an expiry of 10:00 checked at 10:00 with a refresh token gives true.
            if (BaseApp<User>.Instance.Is3IdToken.TokenExpirationTime.HasValue)
            {
                if (System.DateTime.Compare(System.DateTime.Now, BaseApp<User>.Instance.Is3IdToken.TokenExpirationTime.Value) >= 0)
                {
                    return !string.IsNullOrEmpty(BaseApp<User>.Instance.Is3IdToken.RefreshToken);
                }
            }
            return false;
        }
    }
}
