/*
 * Describes a store both as a JSON payload and as a SQLite row. JsonProperty attributes map the
 * server's short keys, StoreId is the table's primary key, and Ignore or JsonIgnore keep computed
 * members out of one side or both. Each stored value lives in a backing field, and its setter
 * writes it through the base class's Set, which names the property with a lambda. The distance
 * members combine the store's coordinates with the app's current position in App.Lat and App.Long.
 * CategoryIds turns the category array into comma-separated text and back.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using SQLite;
using GarvaVia.Commons;

namespace GarvaVia
{
	public class Store : BaseEntity, ILocation
	{
		private string _imageUrl;
		private string _name;
		private string _address;
		private string _description;
		private string _city;
		private string _summary;
		private string _logoUrl;
		private string _email;
		private string _telephone;
		private double _lat;
		private double _long;

		private int _storeId;
		private string _openTime;
		private string _postCode;
		private DateTime _updateDate;
		private int _chainId;
		private string _storeGuid;
		/// <summary>
		/// Starts at 1, so a store built in code gets the same list format as one deserialized
		/// without a listformat key.
		/// </summary>
		private int _showType = 1;

		/// <summary>
		/// Serves as both the JSON "id" and the SQLite primary key, so two stores with the same id
		/// map to a single row.
		/// </summary>
		[JsonProperty(PropertyName = "id")][PrimaryKey]
		public int StoreId
		{
			get { return _storeId; }
			set { Set(() => StoreId, ref _storeId, value); }
		}

		[JsonProperty(PropertyName = "chainid")]
		public int ChainId
		{
			get { return _chainId; }
			set { Set(() => ChainId, ref _chainId, value); }
		}

		[JsonProperty(PropertyName = "email")]
		public string Email
		{
			get { return _email; }
			set { Set(() => Email, ref _email, value); }
		}

		[JsonProperty(PropertyName = "telephone")]
		public string Telephone
		{
			get { return _telephone; }
			set { Set(() => Telephone, ref _telephone, value); }
		}

		[JsonProperty(PropertyName = "guid")]
		public string StoreGuid
		{
			get { return _storeGuid; }
			set { Set(() => StoreGuid, ref _storeGuid, value); }
		}

		[JsonProperty(PropertyName = "postcode")]
		public string PostCode
		{
			get { return _postCode; }
			set { Set(() => PostCode, ref _postCode, value); }
		}

		[JsonProperty(PropertyName = "image")]
		public string ImageUrl
		{
			get { return _imageUrl; }
			set { Set(() => ImageUrl, ref _imageUrl, value); }
		}

		[JsonProperty(PropertyName = "logo")]
		public string Logo
		{
			get { return _logoUrl; }
			set { Set(() => Logo, ref _logoUrl, value); }
		}

		[JsonProperty(PropertyName = "name")]
		public string Name
		{
			get { return _name; }
			set { Set(() => Name, ref _name, value); }
		}

		[JsonProperty(PropertyName = "city")]
		public string City
		{
			get { return _city; }
			set { Set(() => City, ref _city, value); }
		}

		[JsonProperty(PropertyName = "summary")]
		public string Summary
		{
			get { return _summary; }
			set { Set(() => Summary, ref _summary, value); }
		}

		[JsonProperty(PropertyName = "description")]
		public string Description
		{
			get { return _description; }
			set { Set(() => Description, ref _description, value); }
		}

		[JsonProperty(PropertyName = "address")]
		public string Address
		{
			get { return _address; }
			set { Set(() => Address, ref _address, value); }
		}

		/// <summary>
		/// NullValueHandling.Ignore makes the deserializer skip a null "lat" instead of trying to
		/// put it into a double, which leaves the field at 0; the distance members treat 0 as
		/// unknown.
		/// </summary>
		[JsonProperty(PropertyName = "lat", NullValueHandling = NullValueHandling.Ignore)]
		public double Latitude
		{
			get { return _lat; }
			set { Set(() => Latitude, ref _lat, value); }
		}

		[JsonProperty(PropertyName = "lon", NullValueHandling = NullValueHandling.Ignore)]
		public double Longitude
		{
			get { return _long; }
			set { Set(() => Longitude, ref _long, value); }
		}

		public string LocationTitle
		{
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// Plain auto-properties that bypass Set. They are nullable, so a payload without nameorder
		/// or timeorder leaves them null rather than 0.
		/// </summary>
		[JsonProperty(PropertyName = "nameorder")]
		public int? OrderByAlpha { get; set; }

		[JsonProperty(PropertyName = "timeorder")]
		public int? OrderByRecent{ get; set; }

		[JsonProperty("opening")]
		public string OpenTime
		{
			get { return _openTime; }
			set { Set(() => OpenTime, ref _openTime, value); }
		}

		[JsonProperty("updateDate")]
		public DateTime UpdatedDate
		{
			get { return _updateDate; }
			set { Set(() => UpdatedDate, ref _updateDate, value); }
		}

		/// <summary>
		/// If the payload has no listformat key, Populate together with DefaultValue(1) sets
		/// ShowType to 1, matching the field initializer.
		/// </summary>
		[JsonProperty("listformat", DefaultValueHandling = DefaultValueHandling.Populate)]
		[System.ComponentModel.DefaultValue(1)]
		public int ShowType
		{
			get { return _showType; }
			set { Set(() => ShowType, ref _showType, value); }
		}




		/// <summary>
		/// Recomputed on every read from DistanceInFloat, so GetTimeToGo also receives -1 whenever
		/// either position is unknown.
		/// </summary>
		[JsonIgnore]
		[Ignore]
		public string DistanceInTime
		{
			get
			{
				return BaseMapUtils.GetTimeToGo(DistanceInFloat);
			}
		}

		[Ignore]
		[JsonIgnore]
		public string DistanceInMeter { get; set; }

        /// <summary>
        /// Returns 0 when any of the four coordinates (the app's or the store's latitude or
        /// longitude) is exactly 0. A point on the equator or the prime meridian is therefore
        /// treated as unknown.
        /// </summary>
        [JsonIgnore]
        public double BirdFlyDistance
        {
            get
            {
                if(Math.Abs(App.Lat) > 0 && Math.Abs(App.Long) > 0 && Latitude != 0 && Longitude != 0)
                {
                    return BaseMapUtils.Distance(App.Lat, App.Long, Latitude, Longitude, 'K');
                }
                return 0;
            }
        }

		/// <summary>
		/// Uses the same zero checks as BirdFlyDistance but returns -1 instead of 0, so a caller
		/// can tell an unknown distance from a store at the current spot. A known distance is cast
		/// to float and clamped at 0 or more.
		/// </summary>
		[JsonIgnore]
		[Ignore]
		public float DistanceInFloat
		{
			get
			{
                if(Math.Abs(App.Lat) > 0 && Math.Abs(App.Long) > 0 && Latitude != 0 && Longitude != 0)
				{
					return Math.Max(0, (float) BirdFlyDistance);
				}
				return -1f;
			}
		}

		/// <summary>
		/// The array is kept out of the SQLite table; CategoryIds has no Ignore attribute and
		/// carries the same ids as text.
		/// </summary>
		[Ignore]
		[JsonProperty(PropertyName = "relatedCategories")]
		public int[] RelatedCategoryIds { get; set; }

		/// <summary>
		/// An array of [3, 7] gives "3,7", and a null or empty array gives an empty string.
		/// </summary>
		[JsonIgnore]
		public string CategoryIds
		{
			get
			{
                if (RelatedCategoryIds == null || RelatedCategoryIds.Length == 0)
				{
					return String.Empty;
				}
				return String.Join(",", RelatedCategoryIds);
			}
			set
			{
                // Each part is parsed twice. TryParse first drops parts that are not numbers, so
                // "3,x,7" becomes [3, 7] and "" becomes an empty array rather than null; int.Parse
                // then cannot fail on the parts that remain. temp exists only as the required out
                // target.
                var temp = 0;
                RelatedCategoryIds = value.Split(',').Where(i =>
				{
					return int.TryParse(i, out temp);
				}).Select(i =>
				{
					return int.Parse(i);
				}).ToArray();
			}
		}

        /// <summary>
        /// Joins the text fields with single spaces. A null field adds an empty string, so the
        /// result can contain runs of spaces.
        /// </summary>
        public override string ToString()
        {
            return Telephone + " " + PostCode + " " +  Name + " " + City + " " + Summary +" " + Description + " " + Address;
        }
	}
}
