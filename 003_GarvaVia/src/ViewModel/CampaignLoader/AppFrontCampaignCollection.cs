/*
 * Campaign source fixed to the AppFront type, filling the given view-model collection through the
 * base loading logic.
 */
namespace GarvaVia.ViewModel.CampaignLoader
{
    public class AppFrontCampaignCollection : CampaignDatasource
    {
        public override CampaignType CampaignType
        {
            get { return CampaignType.AppFront; }
        }

        public AppFrontCampaignCollection(Helpers.OptimizedObservableCollection<CampaignViewModel> campaignVMs) : base(campaignVMs)
        {
        }
    }
}
