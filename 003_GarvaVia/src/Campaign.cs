/*
 * Holds one campaign as read from JSON and stored in SQLite, with CampaignId as the table key.
 * Every setter goes through the base Set call with its property. JsonProperty names map the
 * server's keys to these properties, and CampaignType is left out of JSON. Equals compares six of
 * the fields and ignores placement, type and all four times.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using SQLite;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace GarvaVia
{
    public class Campaign : BaseEntity, IEquatable<Campaign>
    {
        protected int _campaignId;
        protected int _productId;

        protected string _imageUrl;

        /// <summary>
        /// Filled from the server's "id" key; it is also the SQLite primary key, so two stored
        /// campaigns cannot share an id.
        /// </summary>
        [PrimaryKey, JsonProperty("id")]
        public int CampaignId
        {
            get { return _campaignId; }
            set { Set(() => CampaignId, ref _campaignId, value); }
        }

        [JsonProperty("productid")]
        public int ProductId
        {
            get { return _productId; }
            set { Set(() => ProductId, ref _productId, value); }
        }

        protected string _name;

        protected string _description;

        protected string _link;

        /// <summary>
        /// The server sends the description under the "subtitle" key.
        /// </summary>
        [JsonProperty("subtitle")]
        public string Description
        {
            get { return _description; }
            set { Set(() => Description, ref _description, value); }
        }

        [JsonProperty("image")]
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { Set(() => ImageUrl, ref _imageUrl, value); }
        }

        [JsonProperty("link")]
        public string Link
        {
            get
            {
                return _link;
            }
            set
            {
                Set(() => Link, ref _link, value);
            }
        }

        protected string _placement;

        protected int _campaignType;

        protected DateTime? _startTime;

        protected DateTime? _endTime;

        protected DateTime? _createdTime;

        protected DateTime? _updatedTime;

        /// <summary>
        /// The server sends the name under the "title" key.
        /// </summary>
        [JsonProperty("title")]
        public string Name
        {
            get { return _name; }
            set { Set(() => Name, ref _name, value); }
        }

        [JsonProperty("placement")]
        public string Placement
        {
            get { return _placement; }
            set { Set(() => Placement, ref _placement, value); }
        }

        /// <summary>
        /// Ignored by JSON in both directions, so it is 0 after deserializing until code sets it.
        /// </summary>
        [JsonIgnore]
        public int CampaignType
        {
            get { return _campaignType; }
            set { Set(() => CampaignType, ref _campaignType, value); }
        }

        /// <summary>
        /// Nullable, so a missing or null "starttime" stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("starttime")]
        public DateTime? StartTime
        {
            get { return _startTime; }
            set { Set(() => StartTime, ref _startTime, value); }
        }

        [JsonProperty("endtime")]
        public DateTime? EndTime
        {
            get { return _endTime; }
            set { Set(() => EndTime, ref _endTime, value); }
        }

        [JsonProperty("created")]
        public DateTime? CreatedTime
        {
            get { return _createdTime; }
            set { Set(() => CreatedTime, ref _createdTime, value); }
        }

        [JsonProperty("updated")]
        public DateTime? UpdatedTime
        {
            get { return _updatedTime; }
            set { Set(() => UpdatedTime, ref _updatedTime, value); }
        }

        /// <summary>
        /// Needed by CampaignList, whose new() constraint requires a parameterless constructor.
        /// </summary>
        public Campaign() { }

        /// <summary>
        /// Compares id, product id, image URL, name, description and link. Strings compare by
        /// value, so two separately loaded copies with the same text are equal. Example: the same
        /// id and texts with a different EndTime still return true.
        /// </summary>
        public bool Equals(Campaign other)
        {
            if (
                _campaignId == other.CampaignId &&
                _productId == other.ProductId &&
                _imageUrl == other.ImageUrl &&
                _name == other.Name &&
                _description == other.Description &&
                _link == other.Link)
                return true;
            else
                return false;
        }
    }   
}
