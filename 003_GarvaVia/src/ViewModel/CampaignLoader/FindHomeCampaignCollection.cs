/*
 * Campaign source fixed to the FindHome type, filling the given view-model collection through the
 * base loading logic.
 */
namespace GarvaVia.ViewModel.CampaignLoader
{
    public class FindHomeCampaignCollection : CampaignDatasource
    {
        public override CampaignType CampaignType
        {
            get { return CampaignType.FindHome; }
        }

        public FindHomeCampaignCollection(Helpers.OptimizedObservableCollection<CampaignViewModel> campaignVMs) : base(campaignVMs)
        {
        }
    }
}
