/*
 * Abstract campaign source: each subclass fixes a campaign type, and the shared methods ask a new
 * CampaignManager for that type's campaigns and rebuild the bound view-model collection from them.
 * LoadCampaigns() fetches and applies in one step. RequestCampaigns instead hands the fetched
 * result to a callback, which can pass it to LoadCampaigns(result) to apply it. _campaigns keeps
 * the last applied model list.
 */
using GarvaVia.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GarvaVia.ViewModel.CampaignLoader
{
    public abstract class CampaignDatasource
    {
        public abstract CampaignType CampaignType { get; }

        public OptimizedObservableCollection<CampaignViewModel> CampaignVMs { get; set; }
        protected List<Campaign> _campaigns = new List<Campaign>();

        public CampaignDatasource(OptimizedObservableCollection<CampaignViewModel> campaignVMs)
        {
            CampaignVMs = campaignVMs;
        }

        public async Task<LoadCampaignResult> LoadCampaigns()
        {
            CampaignManager manager = new CampaignManager();
            var result = await manager.GetCampaigns(CampaignType);
            // Rebuilds when the server reports an update, or when campaigns arrived and the
            // collection is null or empty. For example, three unchanged campaigns over three shown
            // items leave the collection untouched, while an update with zero campaigns clears it.
            if ((result?.Campaigns.Count > 0 && (CampaignVMs == null || CampaignVMs.Count == 0) && !result.HasUpdated) || result.HasUpdated)
            {
                _campaigns = result.Campaigns;
                if (CampaignVMs != null)
                {
                    CampaignVMs.Clear();
                }

                List<CampaignViewModel> campaignVMs = new List<CampaignViewModel>();
                if (result.Campaigns.Count > 0)
                {
                    foreach (Campaign campaign in result.Campaigns)
                    {
                        campaignVMs.Add(new CampaignViewModel(campaign));
                    }
                }
                CampaignVMs.Reset(campaignVMs);
            }

            return result;
        }

        /// <summary>
        /// Passes onResponse to the manager instead of returning the result; when the callback runs
        /// is up to CampaignManager.
        /// </summary>
        public async Task RequestCampaigns(System.Action<LoadCampaignResult> onResponse)
        {
            CampaignManager manager = new CampaignManager();
            await manager.GetCampaigns(CampaignType, onResponse);
        }

        public void LoadCampaigns(LoadCampaignResult result)
        {
            // Uses the same rebuild rule as the parameterless overload, applied to a result
            // obtained elsewhere, such as one delivered to the RequestCampaigns callback.
            if ((result?.Campaigns.Count > 0 && (CampaignVMs == null || CampaignVMs.Count == 0) && !result.HasUpdated) || result.HasUpdated)
            {
                _campaigns = result.Campaigns;

                if (CampaignVMs != null)
                {
                    CampaignVMs.Clear();
                }

                OptimizedObservableCollection<CampaignViewModel> campaignVMs = new OptimizedObservableCollection<CampaignViewModel>();
                if (result.Campaigns.Count > 0)
                {
                    foreach (Campaign campaign in result.Campaigns)
                    {
                        campaignVMs.Add(new CampaignViewModel(campaign));
                    }
                }
                CampaignVMs.Reset(campaignVMs);
            }
        }
    }
}
