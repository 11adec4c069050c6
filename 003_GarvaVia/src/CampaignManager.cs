/*
 * Loads campaigns of one type from the server and keeps a copy per type in the local repository as
 * a fallback. A successful, non-empty server answer replaces the cached campaigns of that type and
 * sets HasUpdated. Otherwise the cached campaigns whose EndTime has not passed are used, and if
 * none remain the list comes from CampaignFactory.Create. The two GetCampaigns overloads share
 * this logic: one runs the blocking service call inside Task.Run and returns the result, the other
 * awaits the async service call and hands the result to a callback.
 */
using GarvaVia.DAL;
using GarvaVia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarvaVia
{
    /// <summary>
    /// HasUpdated is true only when server data was saved to the cache; it stays false whenever
    /// cached or factory campaigns are returned.
    /// </summary>
    public class LoadCampaignResult
    {
        public List<Campaign> Campaigns { get; set; }

        public bool HasUpdated { get; set; }
    }

    public class CampaignManager : BaseManager
    {
        public Task<LoadCampaignResult> GetCampaigns(CampaignType campaignType)
        {
            return Task.Run(() =>
            {
                var response = ServiceManager.GetCampaigns(campaignType);

                LoadCampaignResult loadCampaigns = new LoadCampaignResult();
                List<Campaign> campaigns = new List<Campaign>();

                // nếu không có dữ liệu trên server trả về, thì sẽ load trong bộ nhớ cache trên điện thoại
                // những camp nào vẫn còn hạn sử dụng
                if (HasNoReturnedData(response))
                {
                    var campaignsLocal = GetCampaignsLocals(campaignType);
                    // Expiry is checked against the device's local clock; a campaign that ended
                    // yesterday is skipped even though it is still cached.
                    campaignsLocal = campaignsLocal.FindAll(c => c.EndTime >= DateTime.Now);
                    if (HasNoLocalData(campaignsLocal))
                    {
                        campaigns = CampaignFactory.Create();
                    }
                    else
                    {
                        campaigns = campaignsLocal;
                    }
                }
                else
                {
                    campaigns = response.Data;
                    if (campaigns != null && campaigns.Count > 0)
                    { loadCampaigns.HasUpdated = SaveCampaignsToLocal(campaigns, campaignType); }
                }

                loadCampaigns.Campaigns = campaigns;
                return loadCampaigns;
            });
        }

        /// <summary>
        /// Nothing is returned; the result reaches the caller only through onResponse, and is
        /// dropped when onResponse is null.
        /// </summary>
        public async Task GetCampaigns(CampaignType campaignType, Action<LoadCampaignResult> onResponse)
        {
            var response = await ServiceManager.GetCampaignsAsync(campaignType);

            LoadCampaignResult loadCampaigns = new LoadCampaignResult();
            List<Campaign> campaigns = new List<Campaign>();

            // nếu không có dữ liệu trên server trả về, thì sẽ load trong bộ nhớ cache trên điện thoại
            // những camp nào vẫn còn hạn sử dụng
            if (HasNoReturnedData(response))
            {
                var campaignsLocal = GetCampaignsLocals(campaignType);
                campaignsLocal = campaignsLocal.FindAll(c => c.EndTime >= DateTime.Now);
                if (HasNoLocalData(campaignsLocal))
                {
                    campaigns = CampaignFactory.Create();
                }
                else
                {
                    campaigns = campaignsLocal;
                }
            }
            else
            {
                campaigns = response.Data;
                if (campaigns != null && campaigns.Count > 0)
                { loadCampaigns.HasUpdated = SaveCampaignsToLocal(campaigns, campaignType); }
            }

            loadCampaigns.Campaigns = campaigns;

            if (onResponse != null)
            {
                onResponse(loadCampaigns);
            }
        }

        /// <summary>
        /// Replaces rather than merges: cached campaigns of this type are deleted first, and each
        /// new campaign is tagged with the type so GetCampaignsLocals can find it. Returns true
        /// whenever no exception is thrown.
        /// </summary>
        public bool SaveCampaignsToLocal(List<Campaign> campaigns, CampaignType campaignType)
        {
            DeleteLocalCampaigns(campaignType);

            foreach (var campaign in campaigns)
            {
                campaign.CampaignType = (int)campaignType;
            }

            Repository.Save(campaigns);
            return true;
        }

        private void DeleteLocalCampaigns(CampaignType campaignType)
        {
            var localCampaigns = GetCampaignsLocals(campaignType);
            foreach (var localCampaign in localCampaigns)
            {
                Repository.Delete(localCampaign);
            }
        }

        public bool DeleteAllLocalCampaigns()
        {
            Repository.DeleteAll<Campaign>();

            return true;
        }

        public List<Campaign> GetCampaignsLocals(CampaignType campaignType)
        {
            // Keeps one campaign per CampaignId, so duplicate rows in the cache appear only once
            // in the result.
            return Repository.GetList<Campaign>(i => i.CampaignType == (int)campaignType)
                             .DistinctBy(campaign => campaign.CampaignId)
                             .ToList();
        }

        #region Helpers
        /// <summary>
        /// A missing response, a failed one, null Data and an empty Data list all count as no data.
        /// An empty server list therefore also triggers the cache fallback.
        /// </summary>
        private bool HasNoReturnedData(GetCampaignsResponse response)
        {
            if (response == null || !response.Success || response.Data == null)
            {
                return true;
            }

            if (response != null && response.Success && response.Data != null && response.Data.Count == 0)
            {
                return true;
            }

            return false;
        }

        private bool HasNoLocalData<TCampaign>(List<TCampaign> list) where TCampaign : Campaign
        {
            return list == null || (list != null && list.Count == 0);
        }
        #endregion
    }
}
