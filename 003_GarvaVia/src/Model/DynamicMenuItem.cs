/*
 * Menu item model that raises change notifications through the base class's Set call on each bound
 * property. Newtonsoft attributes map the title, id, description, image, icon and url keys onto
 * these properties. The item's type is kept out of JSON.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace GarvaVia.Model
{
    public class DynamicMenuItem : BaseAutoIncrease
    {
        protected string _itemId;
        protected string _dynamicItemId;
        protected string _imageUrl;
        protected string _name;
        protected string _description;
        protected string _link;

        [JsonProperty("title")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                Set(() => this.Name, ref _name, value);
            }
        }
        [JsonProperty("id")]
        public string ItemId { get {
                return _itemId;
            } set {
                Set(() => this.ItemId, ref _itemId, value);
            }
        }
        /// <summary>
        /// Plain auto-property with no change notification and no JsonProperty, so it serializes
        /// under its own name.
        /// </summary>
        public string ServerId { get; set; }
        [JsonProperty("description")]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                Set(() => this.Description, ref _description, value);
            }
        }
        [JsonProperty("image")]
        public string ImageUrl
        {
            get
            {
                return _imageUrl;
            }
            set
            {
                Set(() => this.ImageUrl, ref _imageUrl, value);
            }
        }
        /// <summary>
        /// Icon and ImageUrl share _imageUrl, so whichever of the "image" or "icon" keys is read
        /// last wins, and a change through either property raises a notification only under its own
        /// name.
        /// </summary>
        [JsonProperty("icon")]
        public string Icon
        {
            get
            {
                return _imageUrl;
            }
            set
            {
                Set(() => this.Icon, ref _imageUrl, value);
            }
        }
        [JsonProperty("url")]
        public virtual string Link
        {
            get
            {
                return _link;
            }
            set
            {
                Set(() => this.Link, ref _link, value);
            }
        }

        /// <summary>
        /// Excluded from JSON, so it stays 0 after deserializing until code sets it.
        /// </summary>
        [JsonIgnore]
        public int DynamicMenuItemType { get; set; }
    }
}
