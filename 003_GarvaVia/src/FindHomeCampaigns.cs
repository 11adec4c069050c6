/*
 * Turns the Campaign list held by the CampaignList base into FindHomeCampaign copies. Value builds
 * the copies on first read and caches them. FindHomeCampaign adds value equality over a fixed set
 * of campaign fields.
 */
using GarvaVia.Model;
using System.Collections.Generic;

namespace GarvaVia
{
    public class FindHomeCampaigns : CampaignList<Campaign>
    {
        private List<FindHomeCampaign> _value;
        public List<FindHomeCampaign> Value
        {
            get
            {
                // The copies are built once: after the first read the cached list is returned, so
                // later changes to _list do not show up.
                if (_value == null)
                {
                    var mobileList = new List<FindHomeCampaign>();
                    foreach (var campaign in _list)
                    {
                        // Copies nine fields onto each new FindHomeCampaign. ProductId is not
                        // copied, even though Equals compares it.
                        mobileList.Add(new FindHomeCampaign()
                        {
                            Name = campaign.Name,
                            CampaignId = campaign.CampaignId,
                            Description = campaign.Description,
                            ImageUrl = campaign.ImageUrl,
                            Link = campaign.Link,
                            StartTime = campaign.StartTime,
                            EndTime = campaign.EndTime,
                            CreatedTime = campaign.CreatedTime,
                            UpdatedTime = campaign.UpdatedTime
                        });
                    }
                    _value = mobileList;
                }
                return _value;
            }
        }

        #region Constructor
        public FindHomeCampaigns()
        {
        }

        public FindHomeCampaigns(List<Campaign> list)
            : base(list)
        {
        }
        #endregion

    }

    public class FindHomeCampaign : Campaign, System.IEquatable<FindHomeCampaign>
    {
        /// <summary>
        /// Compares eight fields with ==, so CreatedTime and UpdatedTime do not count: two
        /// campaigns that differ only in UpdatedTime are equal. other must be non-null, because its
        /// members are read without a check.
        /// </summary>
        public bool Equals(FindHomeCampaign other)
        {
            if (this.CampaignId == other.CampaignId &&
                this.ProductId == other.ProductId &&
                this.ImageUrl == other.ImageUrl &&
                this.Name == other.Name &&
                this.Description == other.Description &&
                this.Link == other.Link && 
                this.StartTime == other.StartTime && 
                this.EndTime == other.EndTime)
            {                
                return true;
            }
            return false;
        }
    }
}
