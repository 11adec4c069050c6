using GarvaVia.DAL;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;

namespace GarvaVia
{
    /// <summary>
    /// Start screen. Loads the company info (which also sets up Is3Config), then opens the member
    /// or the guest main menu with a cleared history.
    /// </summary>
    public class SplashViewModel : BaseViewModel
    {
        public SplashViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }

        public override async void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();

            UserManager userManager = new UserManager();
            await userManager.GetCompanyInfo();

            if (BaseApp<User>.Instance.IsRegistered)
            {
                Navigator.ClearAndNavigateTo(ViewModelLocator.MainMenuForMemberKey);
            }
            else
            {
                Navigator.ClearAndNavigateTo(ViewModelLocator.MainMenuForGuestKey);
            }
        }
    }
}
