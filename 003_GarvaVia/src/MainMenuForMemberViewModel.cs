/*
 * Extends the static main menu with three member-only buttons. Each one sends a Keen click event
 * named after its target page and then navigates to that page. All services are passed through to
 * the base menu unchanged.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;

namespace GarvaVia
{
    /// <summary>
    /// The member's main menu: the campaigns, offers, find-home and contact buttons of the static
    /// menu, plus the member's pages (my page, membership card, bonus).
    /// </summary>
    public class MainMenuForMemberViewModel : StaticMainMenuViewModel
    {
        /// <summary>
        /// Each field is passed by ref to DoCommand from its command getter below.
        /// </summary>
        private RelayCommand _myPageButtonClickCommand;
        private RelayCommand _membershipCardButtonClickCommand;
        private RelayCommand _bonusButtonClickCommand;

        public RelayCommand MyPageButtonClickCommand
        {
            get
            {
                return DoCommand(ref _myPageButtonClickCommand, () =>
                {
                    // The event label is "MainMenu-" plus the page key, so the click is logged
                    // under the page it opens. It is sent before navigating.
                    SendKeenClick("MainMenu-" + ViewModelLocator.MyPageKey);
                    Navigator.NavigateTo(ViewModelLocator.MyPageKey);
                });
            }
        }

        public RelayCommand MembershipCardButtonClickCommand
        {
            get
            {
                return DoCommand(ref _membershipCardButtonClickCommand, () =>
                {
                    // Same pattern as above, for the membership card page.
                    SendKeenClick("MainMenu-" + ViewModelLocator.MembershipCardKey);
                    Navigator.NavigateTo(ViewModelLocator.MembershipCardKey);
                });
            }
        }

        public RelayCommand BonusButtonClickCommand
        {
            get
            {
                return DoCommand(ref _bonusButtonClickCommand, () =>
                {
                    // Same pattern as above, for the bonus page.
                    SendKeenClick("MainMenu-" + ViewModelLocator.BonusKey);
                    Navigator.NavigateTo(ViewModelLocator.BonusKey);
                });
            }
        }

        /// <summary>
        /// Adds no state of its own; all four services go to StaticMainMenuViewModel.
        /// </summary>
        public MainMenuForMemberViewModel(IBBLNavigationService navigator, ILoadingService loading, IDialogService dialogService, IWebViewDialog webViewDialog) : base(navigator, loading, dialogService, webViewDialog)
        {
        }
    }
}
