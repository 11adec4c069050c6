/*
 * Menu view model for the find-home tool items. It adds screen tracking for button clicks and view
 * time on top of the base menu behaviour. After the base setup, it sets the campaign source to
 * FindHome campaigns bound to Model.
 */
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.ViewModel.CampaignLoader;
using System;

namespace GarvaVia.ViewModel
{
    public class ToolsViewModel : DynamicMainMenuViewModel
    {
        private DynamicMenuItems _storeDynamicMenuItems;
        public override DynamicMenuItemType DynamicMenuItemType
        {
            get { return DynamicMenuItemType.ToolItem; }
        }

        public ToolsViewModel(IBBLNavigationService navigator, ILoadingService loading) : base(navigator, loading)
        {
        }

        protected override void NavigateTo(string buttonText, string url)
        {
            // Logs the click with the button text in the label, such as "FindHome_Tools-Map",
            // before the base navigation runs.
            KeenManager.Keen.SendScreenBehavior("FindHome_Tools", null, null, $"FindHome_Tools-{buttonText}", null, "Click", keenProduct: null);

            base.NavigateTo(buttonText, url);
        }
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();

            // The source uses Model as its collection, so loaded campaigns land directly in Model.
            _campaignCollection = new FindHomeCampaignCollection(this.Model);
            
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);

            KeenManager.Keen.SendScreenBehavior("FindHome_Tools", null, null, null, null, timeAccess, timeStay, "View", keenProduct: null);
        }
    }
}
