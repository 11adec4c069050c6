using GarvaVia.Navigator;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// The logout page: ends the Is3 session and tells the server (UserManager.Is3Logout and
    /// NotifyLogoutEvent, through LogOut), clears the member, then opens the guest menu.
    /// </summary>
    public class IS3LogoutViewModel : BaseViewModel
    {
        public IS3LogoutViewModel(IBBLNavigationService navigator, ILoadingService loading)
        {
            _navigator = navigator;
            _loading = loading;
        }

        public override async void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            _loading.Show();
            await LogOut(false);
        }
    }
}
