/*
 * Campaign source fixed to the Benefit type, filling the given view-model collection through the
 * base loading logic.
 */
namespace GarvaVia.ViewModel.CampaignLoader
{
    public class BenefitCampaignCollection : CampaignDatasource
    {
        public override CampaignType CampaignType
        {
            get { return CampaignType.Benefit; }
        }

        public BenefitCampaignCollection(Helpers.OptimizedObservableCollection<CampaignViewModel> campaignVMs) : base(campaignVMs)
        {
        }
    }
}
