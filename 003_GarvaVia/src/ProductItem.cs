/*
 * Describes one product as received in JSON and kept in SQLite. JsonProperty maps the server keys
 * onto the properties, and Ignore keeps the two id arrays and the thumbnail array out of the
 * table. The id arrays are mirrored by the comma-separated StoreIds and CategoryIds strings, which
 * convert in both directions and which JsonIgnore keeps out of the JSON. Setting Thumbnails
 * spreads its first three URLs into the small, medium and big thumbnail properties.
 * ShortDescription derives a first line from LongDescription when it is read.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using SQLite;
using GarvaVia.Helpers;

namespace GarvaVia
{
    /// <summary>
    /// Simple Mobile Application product Json entity definition
    /// </summary>
    public class ProductItem : BaseEntity
    {
        [JsonProperty("id")]
        public int ProductId { get; set; }

        public int CategoryId { get; set; }

        public int StoreId { get; set; }

        string _productGuid;
        [JsonProperty("guid")]
        public string ProductGuid
        {
            get { return _productGuid; }
            set { Set(() => ProductGuid, ref _productGuid, value); }
        }

        [JsonProperty("title")]
        public string Name { get; set; }

        string _shortDescription = string.Empty;
        /// <summary>
        /// This has a value only when LongDescription contains a CRLF: "Milk\r\n2 liters" gives
        /// "Milk". Without a CRLF it stays empty and is worked out again on every read. Once
        /// filled, it is cached, so later edits to LongDescription don't change it.
        /// </summary>
        public string ShortDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_shortDescription))
                {
                    if (!string.IsNullOrEmpty(LongDescription))
                    {
                        if (LongDescription.Contains("\r\n"))
                        {
                            var lines = LongDescription.Split(new[] { "\r\n" }, StringSplitOptions.None);
                            if (lines != null && lines.Length > 0)
                            {
                                _shortDescription = lines[0];
                            }
                        }
                    }
                }
                return _shortDescription;
            }
        }

        [JsonProperty("description")]
        public string LongDescription { get; set; }

        [JsonProperty("subtitle")]
        public string Subtitle { get; set; }

        [JsonProperty("offer")]
        public string Price { get; set; }

        [JsonProperty("offerlabel")]
        public string OfferLabel { get; set; }

        [JsonProperty("offertext")]
        public string OfferText { get; set; }

        [JsonProperty("discountprice")]
        public string DiscountPrice { get; set; }

        [JsonProperty("image")]
        public string ImageUrl { get; set; }

        [JsonProperty("videolink")]
        public string VideoUrl { get; set; }

        [JsonProperty("listformat")]
        public int FormatType { get; set; }

        [JsonProperty("created")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty("updated")]
        public DateTime? UpdatedDate { get; set; }

        [JsonProperty("monthlyoffer")]
        public bool IsMonthlyOffer { get; set; }

        [JsonProperty("titleorder")]
        public int? OrderByAlpha { get; set; }

        [JsonProperty("endtimeorder")]
        public int? OrderByRecent { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("sms")]
        public string Sms { get; set; }

        /// <summary>
        /// Kept out of the SQLite table, and StoreIds carries the same ids as text.
        /// </summary>
        [JsonProperty("relatedstores")]
        [Ignore]
        public int[] RelatedStoreIds { get; set; }

        [JsonProperty("relatedcategories")]
        [Ignore]
        public int[] RelatedCategoryIds { get; set; }

        string[] _thumbnails;
        [Ignore]
        [JsonProperty("thumbnails")]
        public string[] Thumbnails
        {
            get { return _thumbnails; }
            // With fewer than three entries, the three thumbnail properties keep their previous
            // values, so two URLs set neither the small nor the medium one. Entries past the third
            // live only in the array.
            set
            {
                _thumbnails = value;
                if (_thumbnails != null && _thumbnails.Count() >= 3)
                {
                    SmallThumbnail = _thumbnails[0];
                    MediumThumbnail = _thumbnails[1];
                    BigThumbnail = _thumbnails[2];
                }
            }
        }

        [JsonIgnore]
        public string SmallThumbnail { get; set; }

        [JsonIgnore]
        public string MediumThumbnail { get; set; }

        [JsonIgnore]
        public string BigThumbnail { get; set; }

        [JsonIgnore]
        public string StoreIds
        {
            get
            {
                // A null or empty array yields an empty string. Otherwise the ids are joined with
                // bare commas, so {4, 17} becomes "4,17".
                if (RelatedStoreIds == null || RelatedStoreIds.Length == 0)
                    return string.Empty;

                return string.Join(",", RelatedStoreIds);
            }
            set
            {
                // Null or empty input stores an empty array rather than null, so the getter then
                // returns an empty string.
                if (string.IsNullOrEmpty(value))
                {
                    RelatedStoreIds = new int[] { };
                    return;
                }

                var temp = 0;
                // Pieces that don't parse as an int are dropped instead of throwing, so "4,,x,17"
                // gives {4, 17}. int.TryParse accepts surrounding whitespace, so "4, 17" also
                // gives {4, 17}.
                RelatedStoreIds = value.Split(',').Where(i => int.TryParse(i, out temp)).Select(i => int.Parse(i)).ToArray();
            }
        }

        [JsonIgnore]
        public string CategoryIds
        {
            // Works the same way as StoreIds, but on RelatedCategoryIds.
            get
            {
                if (RelatedCategoryIds == null || RelatedCategoryIds.Length == 0)
                    return string.Empty;

                return string.Join(",", RelatedCategoryIds);
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    RelatedCategoryIds = new int[] { };
                    return;
                }

                var temp = 0;
                RelatedCategoryIds = value.Split(',').Where(i => int.TryParse(i, out temp)).Select(i => int.Parse(i)).ToArray();
            }

        }

    }
}
