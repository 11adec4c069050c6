/*
 * A store chain as received from the API and stored with SQLite, with Json.NET filling properties
 * by their JSON keys and setters going through BaseEntity's Set. Related category ids arrive as an
 * int array that SQLite ignores. CategoryIds converts that array to a comma-separated string and
 * back, so the ids can be kept in one column while JSON carries only the array. ToString joins the
 * main text fields.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace GarvaVia 
{
    public class Chain : BaseEntity
    {
        #region Data member
        private int _chainId;
        private int _listformat; //int
        private string _name;
        private string _logo;
        private string _summary;
        private string _category;
        private string _chainUrl;
        private string _text;
        private string _description;
        private string _email;
        private string _telephone;
        private string _chainGuid;
        private string _bonusTitle;
        private string _bonusSummary;
        private string _rabattTitle;
        private string _rabattSummary;
        private string _rabattText;
        private string _ingress;
        #endregion
        #region Property

        [JsonProperty("id")]
        public int ChainId {
            get { return _chainId; }
            set { Set(() => ChainId, ref _chainId, value); }
        }

        [JsonProperty("name")]
        public string Name
        {
            get { return _name; }
            set { Set(() => Name, ref _name, value); }

        }

        [JsonProperty("guid")]
        public string ChainGuid
        {
            get { return _chainGuid; }
            set { Set(() => ChainGuid, ref _chainGuid, value); }
        }

        [JsonProperty("logo")]
        public string Logo { 
            get { return _logo; }
            set { Set(() => Logo, ref _logo, value); }
        }

        [JsonProperty("summary")]
        public string Summary
        {
            get { return _summary; }
            set { Set(() => Summary, ref _summary, value); }
        }

        [JsonProperty("listformat")]
        public int ListFormat
        {
            get { return _listformat; }
            set { Set(() => ListFormat, ref _listformat, value); }
        }

        [JsonProperty("category")]
        public string Category
        {
            get { return _category; }
            set { Set(() => this.Category, ref _category, value); }
        }

        [JsonProperty("chainurl")]        
        public string ChainUrl
        {
            get { return _chainUrl; }
            set { Set(() => ChainUrl, ref _chainUrl, value); }
        }

        [JsonProperty("email")]
        public string Email{
            get { return _email; }
            set { Set(() => Email, ref _email, value); }
        }

         [JsonProperty("description")]
        public string Description
        {
            get { return _description; }
            set { Set(() => Description, ref _description, value); }
        }

        [JsonProperty("telephone")]
        public string Telephone
        {
            get { return _telephone; }
            set { Set(() => Telephone, ref _telephone, value); }
        }

         [JsonProperty("text")]
         public string Text
         {
             get { return _text; }
             set { Set(() => Text, ref _text, value); }
         }

         [JsonProperty("bonustitle")]
         public string BonusTitle
         {
             get { return _bonusTitle; }
             set { Set(() => BonusTitle, ref _bonusTitle, value); }
         }
         [JsonProperty("bonussummary")]
         public string BonusSummary
         {
             get { return _bonusSummary; }
             set { Set(() => BonusSummary, ref _bonusSummary, value); }
         }

         [JsonProperty("rabatttitle")]
         public string RabattTitle
         {
             get { return _rabattTitle; }
             set { Set(() => RabattTitle, ref _rabattTitle, value); }
         }

         [JsonProperty("rabattsummary")]
         public string RabattSummary
         {
             get { return _rabattSummary; }
             set { Set(() => RabattSummary, ref _rabattSummary, value); }
         }

         [JsonProperty("rabatttext")]
         public string RabattText
         {
             get { return _rabattText; }
             set { Set(() => RabattText, ref _rabattText, value); }
         }

         [JsonProperty("ingress")]
         public string Ingress
         {
             get { return _ingress; }
             set { Set(() => Ingress, ref _ingress, value); }
         }

        #region Additional Properties

        /// <summary>
        /// Marked with SQLite's Ignore, so the array itself gets no column; CategoryIds carries its
        /// value for storage.
        /// </summary>
        [JsonProperty("relatedCategories")]
        [Ignore]
        public int[] RelatedCategoryIds { get; set; }

        /// <summary>
        /// JsonIgnore keeps this string form out of JSON, so the API sees only "relatedCategories".
        /// </summary>
        [JsonIgnore]
        public string CategoryIds
        {
            // A null or empty array gives an empty string. Otherwise the ids are joined with
            // commas and no spaces: {3, 7, 12} gives "3,7,12".
            get
            {
                if (this.RelatedCategoryIds == null || this.RelatedCategoryIds.Length == 0)
                {
                    return string.Empty;
                }
                return string.Join(",", RelatedCategoryIds);
            }
            set
            {
                // Null or empty input sets an empty array rather than null, so later reads of
                // RelatedCategoryIds get a non-null array.
                if (string.IsNullOrEmpty(value))
                {
                    this.RelatedCategoryIds = new int[0];
                    return;
                }
                int temp=  0;


                // Keeps only the pieces that int.TryParse accepts, then parses them again. For
                // example, "3, 7,x,,12" gives {3, 7, 12}: surrounding spaces are allowed, and "x"
                // and the empty piece are dropped. temp only receives the discarded TryParse
                // output.
                this.RelatedCategoryIds = value.Split(',').Where(i=>int.TryParse(i, out temp)  ).Select(i=>int.Parse(i)).ToArray();
            }

        }
        #endregion

        #endregion


        #region Methods

        /// <summary>
        /// Joins Name, Summary, Category and Text with single spaces, and a null part becomes
        /// empty. For example, Name "A", Summary null, Category "B" and Text "C" give "A  B C".
        /// </summary>
        public override string ToString()
        {
            return this.Name + " " + this.Summary + " " + this.Category + " " +this.Text;
        }

        #endregion
    }
}
