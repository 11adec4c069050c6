/*
 * Store campaign source, which requests the Offer campaign type and fills the given view-model
 * collection through the base logic.
 */
namespace GarvaVia.ViewModel.CampaignLoader
{
    public class StoreCampaignCollection : CampaignDatasource
    {
        public override CampaignType CampaignType
        {
            get { return CampaignType.Offer; }
        }

        public StoreCampaignCollection(Helpers.OptimizedObservableCollection<CampaignViewModel> campaignVMs) : base(campaignVMs)
        {
        }
    }
}
