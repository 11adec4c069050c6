using GarvaVia.Navigator;
using GarvaVia.ViewModel.CampaignLoader;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// Find-home menu: the housing items (the base's DynamicMenuItemType) as DynamicMenuItemManager's
    /// find-home mapping gives them (four server items with Tools at index 2), and the find-home
    /// campaigns in Model.
    /// </summary>
    public class NewFindHomeViewModel : DynamicMainMenuViewModel
    {
        public NewFindHomeViewModel(IBBLNavigationService navigator, ILoadingService loading) : base(navigator, loading)
        {
        }

        /// <summary>
        /// The Tools entry opens the tools menu; other entries open their URL as the base does.
        /// </summary>
        protected override void NavigateTo(string buttonText, string url)
        {
            if (url == ViewModelLocator.ToolsKey)
            {
                Navigator.NavigateTo(ViewModelLocator.ToolsKey);
                return;
            }

            base.NavigateTo(buttonText, url);
        }

        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();

            _campaignCollection = new FindHomeCampaignCollection(this.Model);
        }
    }
}
