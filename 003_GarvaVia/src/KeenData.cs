/*
 * Data objects for an analytics event payload. KeenData groups the device, location, company,
 * member, store, product, behaviour and report-log blocks. Json.NET writes each one under its
 * attribute key or, without an attribute, under its C# name. KeenStore.MappingFromStore copies a
 * Store into its block, and blocks left null are written as null because no NullValueHandling is
 * set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using GarvaVia.Model;

namespace GarvaVia
{
    #region Device object
    /// <summary>
    /// Has no attributes, so its keys match the property names exactly, such as "DeviceId" and
    /// "SdkVersion".
    /// </summary>
    public class DeviceInfo
    {
        public string DeviceId { get; set; }
        public string DeviceType { get; set; }
        public string OS { get; set; }
        public string Version { get; set; }
        public string Model { get; set; }
        public string SdkVersion { get; set; }
        public string RegistrationId { get; set; }
    }
    #endregion

    #region Main keen data
    /// <summary>
    /// Device, Member, Store, Product, UserBehavior and ReportLog have no JsonProperty, so their
    /// keys are those PascalCase names, while Keen goes under "keen".
    /// </summary>
    public class KeenData
    {
        [JsonProperty("keen")]
        public Keen Keen { get; set; }
        public DeviceInfo Device { get; set; }
        /// <summary>
        /// The company block goes out under the key "IXVITO", not "Company".
        /// </summary>
        [JsonProperty("IXVITO")]
        public KeenCompany Company { get; set; }
        public KeenMember Member { get; set; }
        public KeenStore Store { get; set; }
        public KeenProduct Product { get; set; }
        public UserBehavior UserBehavior { get; set; }
        public ReportLog ReportLog { get; set; }
    }
    #endregion

    #region Company object
    public class KeenCompany
    {
        #region Properties
        [JsonProperty("id")]        
        public string CompanyId { get; set; }

        [JsonProperty("ixvito_id")]
        public string IXVITOId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Nullable, so a missing update time is written as null.
        /// </summary>
        [JsonProperty("updated")]
        public DateTime? UpdatedTime { get; set; }
        #endregion Properties
    }
    #endregion
    #region Keen object
    public class Keen
    {
        [JsonProperty("location")]
        public Location Location { get; set; }
    }

    public class Location
    {
        [JsonProperty("coordinates")]
        public List<double> Coordinates { get; set; }
    }
    #endregion

    #region member object
    public class KeenMember
    {
        public string MemberGuid { get; set; }

        public DateTime? LastLogin { get; set; }

        public DateTime? SeniorityDate { get; set; }
    }
    #endregion

    #region Store object
    public class KeenStore
    {
        /// <summary>
        /// Returns null for a null store. Otherwise it copies all eleven KeenStore properties from
        /// the matching Store fields into a new instance.
        /// </summary>
        public static KeenStore MappingFromStore(Store store)
        {
            if (store == null)
                return null;

            return new KeenStore()
            {
                Address = store.Address,
                ChainId = store.ChainId,
                City = store.City,
                ImageUrl = store.ImageUrl,
                Latitude = store.Latitude,
                Logo = store.Logo,
                Longitude = store.Longitude,
                Name = store.Name,
                PostCode = store.PostCode,
                StoreId = store.StoreId,
                UpdatedDate = store.UpdatedDate

            };
        }


        public int StoreId { get; set; }
        public int ChainId { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Address { get; set; }
        public string ImageUrl { get; set; }
        
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime UpdatedDate { get; set; }
       
        public string Logo { get; set; }
    }
    #endregion

    #region Product object
    public class KeenProduct
    {
        public int ProductId { get; set; }
        public int CategoryId { get; set; }
        public int StoreId { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Price and DiscountPrice are kept as text, not numbers.
        /// </summary>
        public string Price { get; set; }
        public string DiscountPrice { get; set; }
        public string ImageUrl { get; set; }
        public string VideoUrl { get; set; }

        public DateTime? UpdatedDate { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
    #endregion

    #region User Behavior
    /// <summary>
    /// Key casing is mixed here. ScreenId, Screen, BehaviorType, AccessTime and ItemId keep their
    /// PascalCase names, while the last four properties map to camelCase keys such as "itemGuid".
    /// </summary>
    public class UserBehavior
    { 
        #region Properties
        public string ScreenId { get; set; }

        public string Screen { get; set; }

        public string BehaviorType { get; set; }

        public DateTime AccessTime { get; set; }

        public string ItemId { get; set; }

        [JsonProperty("itemGuid")]
        public string ItemGuid { get; set; }

        [JsonProperty("itemType")]
        public string ItemType { get; set; }

        [JsonProperty("itemName")]
        public string ItemName { get; set; }

        /// <summary>
        /// TimeStay is a string, so its unit and format are set by whoever fills it.
        /// </summary>
        [JsonProperty("timeStay")]
        public string TimeStay { get; set; }
        #endregion Properties
    }
    #endregion

}
