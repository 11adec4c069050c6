/*
 * Offer-menu variant of the dynamic main menu. It logs screen views and clicks through Keen and
 * maps menu URIs to navigation targets. After the base defaults, ApplyDefaultValue requests stores
 * around the app's current coordinates and builds the campaign collection from the model.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;
using GarvaVia.ViewModel.CampaignLoader;

namespace GarvaVia
{
    public class OfferCampaignViewModel : DynamicMainMenuViewModel
    {
        private RelayCommand _backCommand;
        private RelayCommand _nextCommand;

        public override DynamicMenuItemType DynamicMenuItemType => DynamicMenuItemType.OfferItem;

        #region Commands

        public RelayCommand BackCommand => DoCommand(ref _backCommand, () =>
        {
            Navigator.GoBack();
        }); 

        public RelayCommand NextCommand => DoCommand(ref _nextCommand, () =>
        {
            // Opens ChainList without the true argument that the menu route in NavigateTo passes.
            Navigator.NavigateTo("ChainList");
        });

        #endregion

        #region Constructor

        public OfferCampaignViewModel(IBBLNavigationService navigator, ILoadingService loading) : base(navigator, loading)
        {
        }

        #endregion

        #region Methods

        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            var storeManager = new StoreManager();
            storeManager.GetStoreAround(App.Lat, App.Long, string.Empty);
            _campaignCollection = new StoreCampaignCollection(Model);
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);

            // Logged under the "MainMenu_Campaign" screen name with the "View" action, the access
            // time and the stay duration.
            KeenManager.Keen.SendScreenBehavior("MainMenu_Campaign", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }

        protected override void NavigateTo(string buttonText, string uri)
        {
            // The click is logged before any routing, even for a null or empty URI that leads
            // nowhere.
            KeenManager.Keen.SendScreenBehavior("MainMenu_Campaign", null, null, "MainMenu_Campaign-" + buttonText, null, "Click", null, null);

            // Menu routing: "ChainList" passes true to the navigator, and "Ring" passes nothing.
            // Any other non-empty URI becomes the CategoryList argument.
            if (uri == "ChainList")
            {
                Navigator.NavigateTo("ChainList", true);
                return;
            }
            if (uri == "Ring")
            {
                Navigator.NavigateTo("Ring");
                return;
            }
            if (!string.IsNullOrEmpty(uri))
            {
                Navigator.NavigateTo("CategoryList", uri);
            }
        }
        #endregion
    }
}
