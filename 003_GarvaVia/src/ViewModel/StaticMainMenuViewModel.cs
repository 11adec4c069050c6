/*
 * Drives the static main menu. It holds a collection of campaign view models handled by a campaign
 * loader, and it exposes menu button commands that log a click event and then navigate by key.
 * ApplyDefaultValue must run before any campaign call, because it creates the loader that
 * LoadCampaignsCommand, RequestData and LoadCampaigns rely on. It also starts product data and
 * three kinds of dynamic menu items loading. The find-home button uses company info and the
 * theme's company id to choose between an external link and the built-in screen.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using GarvaVia.DAL;
using GarvaVia.Helpers;
using GarvaVia.Interface;
using GarvaVia.Model;
using GarvaVia.Resources;
using GarvaVia.ThemeManager;
using GarvaVia.Navigator;
using CommonServiceLocator;

namespace GarvaVia.ViewModel
{
    public class StaticMainMenuViewModel : BaseViewModel<OptimizedObservableCollection<CampaignViewModel>, CampaignViewModel>
    {
        /// <summary>
        /// Created in the constructor so the find-home command can fetch company info.
        /// </summary>
        protected UserManager _userManager;
        protected Campaigns _campaigns;
        private StoreManager _storeManager;

        protected RelayCommand _offersButtonClickCommand;
        protected RelayCommand _contactButtonClickCommand;
        protected RelayCommand _loginButtonClickCommand;
        protected RelayCommand _homeButtonClickCommand;
        protected RelayCommand _loadCampaignsCommand;
        protected RelayCommand<int> _campaignImageSelectedCommand;

        public readonly string OffersIcon = "icon_offers.png";
        public readonly string LoginIcon = "icon_login.png";
        public readonly string ContactIcon = "icon_contact.png";
        public readonly string HomeIcon = "icon_home.png";
        /// <summary>
        /// Upper-cased with the current culture when the instance is built. The same text also
        /// forms the analytics click names, such as "MainMenu-" followed by the label.
        /// </summary>
        public readonly string OffersText = AppResources.Offer.ToUpper();
        public readonly string LoginText = AppResources.LoginText.ToUpper();
        public readonly string ContactText = AppResources.Contact.ToUpper();
        public readonly string HomeText = AppResources.FindAHome.ToUpper();

        /// <summary>
        /// Stays null until ApplyDefaultValue builds it around Model. Any campaign command or
        /// method used before that throws NullReferenceException.
        /// </summary>
        private GarvaVia.ViewModel.CampaignLoader.AppFrontCampaignCollection _campaignCollection;

        /// <summary>
        /// Built on first access and reused after that.
        /// </summary>
        private StoreManager StoreManager
        {
            get
            {
                return _storeManager ?? (_storeManager = new StoreManager());
            }
        }

        /// <summary>
        /// Looked up from the service locator on every read. This class keeps no copy of it.
        /// </summary>
        public ThemeManager.BaseThemeManager ThemeManager
        {
            get
            {
                return ServiceLocator.Current.GetInstance<BaseThemeManager>();
            }
        }

        public RelayCommand LoadCampaignsCommand
        {
            get
            {
                // The backing field is passed by ref so the helper can fill it.
                return DoCommand(ref _loadCampaignsCommand,
                    async () => 
                    {
                        await _campaignCollection.LoadCampaigns();
                    }
                );
            }
        }

        public RelayCommand<int> CampaignImageSelectedCommand
        {
            get
            {
                return DoCommand<int>(ref _campaignImageSelectedCommand,
                    (int selectedIndex) =>
                    {
                        // Indexes outside 0..Count-1 are ignored. With 3 campaigns, -1 and 3 do
                        // nothing, while 2 runs the last campaign's select command.
                        if (selectedIndex >= 0 && selectedIndex < Model.Count) 
                        {
                            Model [selectedIndex].SelectCampaignCommand.Execute(null);
                        }
                    }
                );
            }
        }

        public RelayCommand OffersButtonClickCommand
        {
            get
            {
                // The ?? returns the same command on later reads. The click is logged before
                // navigation starts.
                return _offersButtonClickCommand ?? (_offersButtonClickCommand = new RelayCommand(() =>
                    {
                        SendKeenClick("MainMenu-" + OffersText);
                        Navigator.NavigateTo(ViewModelLocator.MemberBenefitsKey);
                    }));
            }
        }

        public RelayCommand FindHomeButtonClickCommand
        {
            get
            {
                return DoCommand(ref _homeButtonClickCommand,
                    async () =>
                    {
                        // If company.Data is null, the ?. makes the URL null.
                        // BateHasNoHousingItems then returns false and the built-in find-home
                        // screen opens.
                        var company = await _userManager.GetCompanyInfo();

                        SendKeenClick("MainMenu-" + HomeText);

                        // A true result sends the company's URL to the external link screen as the
                        // navigation parameter.
                        if (await this.BateHasNoHousingItems(company.Data?.FindAHomeUrl))
                        {
                            Navigator.NavigateTo(ViewModelLocator.ExternalLinkKey, company.Data?.FindAHomeUrl);
                        }
                        else
                        {
                            Navigator.NavigateTo(ViewModelLocator.FindHomeKey);
                        }
                    }
                );
            }
        }

        public RelayCommand ContactButtonClickCommand
        {
            get
            {
                return DoCommand(ref _contactButtonClickCommand,
                    () =>
                    {
                        SendKeenClick("MainMenu-" + ContactText);
                        Navigator.NavigateTo(ViewModelLocator.ContactKey);
                    }
                );
            }
        }

        public StaticMainMenuViewModel(IBBLNavigationService navigator, ILoadingService loading,
                                       IDialogService dialogService, IWebViewDialog webViewDialog)
        {
            // These fields are assigned here but declared by the base class, which also provides
            // the Navigator the commands use.
            _navigator = navigator;
            _dialog = dialogService;
            _loading = loading;
            _webViewDialog = webViewDialog;

            // Starts empty so bindings have a collection before any campaigns arrive.
            Model = new OptimizedObservableCollection<CampaignViewModel>();
            _userManager = new UserManager();
        }

        public override async void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();

            // Built here rather than in the constructor, so each ApplyDefaultValue call makes a
            // new loader around the current Model.
            _campaignCollection = new CampaignLoader.AppFrontCampaignCollection(Model);

            var productManager = new ProductManager();
            productManager.GetData();

            var dynamicMenuItemManager = ServiceLocator.Current.GetInstance<DynamicMenuItemManager>();
            // Requests the housing, tool and offer item types one after another, each through the
            // same container-resolved manager.
            dynamicMenuItemManager.CheckLocalBeforeGetDynamicMenuItems(DynamicMenuItemType.HousingItem);
            dynamicMenuItemManager.CheckLocalBeforeGetDynamicMenuItems(DynamicMenuItemType.ToolItem);
            dynamicMenuItemManager.CheckLocalBeforeGetDynamicMenuItems(DynamicMenuItemType.OfferItem);
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            // Reports a View event for this screen with the time it was opened and how long it
            // stayed open.
            KeenManager.Keen.SendScreenBehavior("MainMenu", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }

        protected void SendKeenClick(string itemName)
        {
            // Click events carry the given item name and the action "Click".
            KeenManager.Keen.SendScreenBehavior("MainMenu", null, null, itemName, null, "Click", null, null);
        }

        private async Task<bool> BateHasNoHousingItems(string homeUrl)
        {
            var manager = new DynamicMenuItemManager();
            var dynamicMenuItem = await manager.GetLocalDynamicMenuItems(DynamicMenuItemType.HousingItem);
            // The result depends only on two things: the theme's CompanyId must equal "43" and
            // homeUrl must be non-empty. For example, "43" with a null or empty URL gives false.
            return ThemeManager.CompanyId == "43" && !string.IsNullOrEmpty(homeUrl);
        }

        public async Task RequestData(Action<LoadCampaignResult> onResponse)
        {
            // Hands the callback to the loader. Like LoadCampaigns, this needs ApplyDefaultValue
            // to have run first.
            await _campaignCollection.RequestCampaigns(onResponse);
        }

        public void LoadCampaigns(LoadCampaignResult result)
        {
            // Passes an already fetched result to the loader and does not await anything.
            _campaignCollection.LoadCampaigns(result);
        }
    }
}
