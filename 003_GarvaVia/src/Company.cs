/*
 * Holds a company's profile, contact details, web links, branding colors, images and location.
 * JsonProperty attributes name the JSON key each value is read from and written to, and each
 * mapped setter goes through the inherited Set method. Logo and LogoHeader fall back to the theme
 * manager's URLs when no value was supplied. The Position setter copies its coordinates into plain
 * Latitude and Longitude properties. SQLite Ignore attributes keep the theme accessor and Position
 * out of table mapping.
 */
using System;
using CommonServiceLocator;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using GarvaVia.ThemeManager;
using Keen.Core;
using GarvaVia.Model;
using SQLite;

namespace GarvaVia
{
    public class Company : BaseEntity
    {
        /// <summary>
        /// Nullable, so a missing update time can be told apart from a real value.
        /// </summary>
        private DateTime? _updatedTime;
        private string _companyId;
        private string _name;
        private string _slogan;
        private string _visitAddress;
        private string _visitCity;
        private string _visitPostCode;
        private string _address;
        private string _webSiteUrl;
        private string _phone;
        private string _fax;
        private string _email;
        private string _openingHours;
        private string _workingSunTime;
        private string _ixvitoId;
        private string _facebook;
        private string _twitter;
        private string _instagram;
        private string _mailingAdress;
        private string _branch;
        private string _becomeAMemberUrl;
        private string _findAHomeUrl;
        private string _portalUrl;
        private string _cardUrl;
        private string _iamUrl;
        private string _colorCode;
        private string _logo;
        private string _logoHeader;
        private string _termsAndConditions;
        private string _postCode;
        private string _textColor;
        private string _city;
        private string _helpUrl;
        private string _consenturl;
        private double _ixvitoLat;
        private double _ixvitoLong;
        private string _locationText;
        private string _locationAlert;
        private Position _position;

        /// <summary>
        /// Returns null while no location provider is set on the service locator, so Logo and
        /// LogoHeader can be read before services are registered. Otherwise it resolves the theme
        /// manager on every access.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        private static BaseThemeManager Themes
        {
            get
            {
                if (!ServiceLocator.IsLocationProviderSet)
                    return null;
                return ServiceLocator.Current.GetInstance<BaseThemeManager>();
            }
        }

        [JsonProperty("id")]
        public string CompanyId
        {
            get { return _companyId; }
            set { Set(() => CompanyId, ref _companyId, value); }
        }

        [JsonProperty("ixvito_id")]
        public string IXVITOId
        {
            get { return _ixvitoId; }
            set { Set(() => IXVITOId, ref _ixvitoId, value); }
        }

        [JsonProperty("name")]
        public string Name
        {
            get { return _name; }
            set { Set(() => Name, ref _name, value); }
        }

        /// <summary>
        /// Colors stay as the raw strings from the "colorcode" and "textcolor" keys; no parsing
        /// happens here.
        /// </summary>
        [JsonProperty("colorcode")]
        public string ColorCode
        {
            get { return _colorCode; }
            set { Set(() => ColorCode, ref _colorCode, value);}
        }

        [JsonProperty("textcolor")]
        public string TextColor
        {
            get { return _textColor; }
            set { Set(() => TextColor, ref _textColor, value);}
        }

        [JsonProperty("branch")]
        public string Branch
        {
            get { return _branch; }
            set { Set(() => Branch, ref _branch, value); }
        }

        [JsonProperty("terms")]
        public string TermsAndConditions
        {
            get { return _termsAndConditions; }
            set { Set(() => TermsAndConditions, ref _termsAndConditions, value);}
        }

        [JsonProperty("slogan")]
        public string Slogan
        {
            get { return _slogan; }
            set { Set(() => Slogan, ref _slogan, value);}
        }

        [JsonProperty("visitaddress")]
        public string VisitAddress
        {
            get { return _visitAddress; }
            set { Set(() => VisitAddress, ref _visitAddress, value);}
        }

        [JsonProperty("visitpostcode")]
        public string VisitPostCode
        {
            get { return _visitPostCode; }
            set { Set(() => VisitPostCode, ref _visitPostCode, value);}
        }

        [JsonProperty("visitcity")]
        public string VisitCity
        {
            get { return _visitCity; }
            set { Set(() => VisitCity, ref _visitCity, value);}
        }

        [JsonProperty("address")]
        public string Address
        {
            get { return _address; }
            set { Set(() => Address, ref _address, value); }
        }

        [JsonProperty("mailingAddress")]
        public string MailingAddress
        {
            get { return _mailingAdress; }
            set { Set(() => MailingAddress, ref _mailingAdress, value); }
        }

        /// <summary>
        /// WebsiteUrl is filled from the "eshopurl" key, so the property name and the JSON key
        /// differ.
        /// </summary>
        [JsonProperty("eshopurl")]
        public string WebsiteUrl
        {
            get { return _webSiteUrl; }
            set { Set(() => WebsiteUrl, ref _webSiteUrl, value); }
        }

        /// <summary>
        /// Phone and Fax map to the "telephone" and "telefax" keys.
        /// </summary>
        [JsonProperty("telephone")]
        public string Phone
        {
            get { return _phone; }
            set { Set(() => Phone, ref _phone, value); }
        }

        [JsonProperty("telefax")]
        public string Fax
        {
            get { return _fax; }
            set { Set(() => Fax, ref _fax, value); }
        }

        [JsonProperty("email")]
        public string Email
        {
            get { return _email; }
            set { Set(() => Email, ref _email, value); }
        }

        [JsonProperty("openinghours")]
        public string OpeningHours
        {
            get { return _openingHours; }
            set { Set(() => OpeningHours, ref _openingHours, value); }
        }

        [JsonProperty("workingsuntime")]
        public string WorkingSunTime
        {
            get { return _workingSunTime; }
            set { Set(() => WorkingSunTime, ref _workingSunTime, value); }
        }
        [JsonProperty("facebookurl")]
        public string Facebook
        {
            get { return _facebook; }
            set { Set(() => Facebook, ref _facebook, value); }
        }
        [JsonProperty("twitterurl")]
        public string Twitter
        {
            get { return _twitter; }
            set { Set(() => Twitter, ref _twitter, value); }
        }
        [JsonProperty("instagramurl")]
        public string Instagram
        {
            get { return _instagram; }
            set { Set(() => Instagram, ref _instagram, value); }
        }
        [JsonProperty("findhomeurl")]
        public string FindAHomeUrl
        {
            get { return _findAHomeUrl; }
            set { Set(() => FindAHomeUrl, ref _findAHomeUrl, value); }
        }
        /// <summary>
        /// PortalUrl comes from the "loginurl" key, and BecomeAMemberUrl below comes from
        /// "registerurl".
        /// </summary>
        [JsonProperty("loginurl")]
        public string PortalUrl
        {
            get { return _portalUrl; }
            set { Set(() => PortalUrl, ref _portalUrl, value); }
        }

        [JsonProperty("registerurl")]
        public string BecomeAMemberUrl
        {
            get { return _becomeAMemberUrl; }
            set { Set(() => BecomeAMemberUrl, ref _becomeAMemberUrl, value); }
        }

        [JsonProperty("iamUrl")]
        public string IamUrl
        {
            get { return _iamUrl; }
            set { Set(() => IamUrl, ref _iamUrl, value);}
        }

        /// <summary>
        /// Backed by the field _cardUrl and read from the "cardimage" key.
        /// </summary>
        [JsonProperty("cardimage")]
        public string CardImage
        {
            get { return _cardUrl; }
            set { Set(() => CardImage, ref _cardUrl, value);}
        }

        [JsonProperty("logo")]
        public string Logo
        {
            // When no logo was set, the theme manager's LogoUrl is written straight into the
            // backing field, bypassing Set, so later reads return it without asking the theme
            // again. A null theme leaves the field null, and the fallback is tried again on the
            // next read. An empty string counts as set and is returned as is.
            get { return _logo ?? (_logo = Themes?.LogoUrl); }
            set { Set(() => Logo, ref _logo, value); }
        }

        [JsonProperty("logoheader")]
        public string LogoHeader
        {
            // Same lazy theme fallback as Logo, using LogoHeaderUrl.
            get { return _logoHeader ?? (_logoHeader = Themes?.LogoHeaderUrl); }
            set { Set(() => LogoHeader, ref _logoHeader, value); }
        }

        /// <summary>
        /// Reads the header field with no theme fallback, so it can return null where LogoHeader
        /// would return the theme URL. Its setter writes the same field and passes the LogoHeader
        /// expression to Set. JsonIgnore keeps only LogoHeader in JSON.
        /// </summary>
        [JsonIgnore]
        public string LogoHeaderDuplicate
        {
            get { return _logoHeader; }
            set { Set(() => LogoHeader, ref _logoHeader, value); }
        }

        /// <summary>
        /// With NullValueHandling.Ignore, Json.NET leaves a null value out on output and skips a
        /// null on input, so the current value stays in place.
        /// </summary>
        [JsonProperty("updated", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? UpdateTime
        {
            get { return _updatedTime; }
            set { Set(() => UpdateTime, ref _updatedTime, value); }
        }

        [JsonProperty("postcode")]
        public string PostCode
        {
            get{ return _postCode; }
            set { Set(() => PostCode, ref _postCode, value);}
        }

        [JsonProperty("city")]
        public string City
        {
            get{ return _city;}
            set { Set(() => City, ref _city, value);}
        }

        [JsonProperty("helpurl")]
        public string HelpUrl
        {
            get { return _helpUrl; }
            set { Set(() => HelpUrl, ref _helpUrl, value);}
        }

        /// <summary>
        /// Kept out of SQLite mapping but read from JSON. A non-null value fills Longitude and
        /// Latitude before being stored. Assigning null clears Position but leaves the earlier
        /// Longitude and Latitude untouched.
        /// </summary>
        [Ignore]
        [JsonProperty("position")]
        public Position Position
        {
            get { return _position; }
            set
            {
                if(value != null)
                {
                    Longitude = value.Longtitute;
                    Latitude = value.Latitute;
                }
                Set(() => Position, ref _position, value);
            }
        }

        /// <summary>
        /// Filled from Position in this class. JsonIgnore keeps it out of JSON, and it has no
        /// Ignore attribute, so unlike Position it is left to table mapping.
        /// </summary>
        [JsonIgnore]
        public double Longitude { get; set; }

        [JsonIgnore]
        public double Latitude { get; set; }

        /// <summary>
        /// Separate from Latitude: it comes from the "lat" key and is not synced with Position. A
        /// missing key leaves the default 0.
        /// </summary>
        [JsonProperty("lat")]
        public double IxvitoLat
        {
            get { return _ixvitoLat; }
            set { Set(() => IxvitoLat, ref _ixvitoLat, value); }
        }

        [JsonProperty("long")]
        public double IxvitoLong
        {
            get { return _ixvitoLong; }
            set { Set(() => IxvitoLong, ref _ixvitoLong, value); }
        }

        [JsonProperty("locationalert")]
        public string LocationAlert
        {
            get { return _locationAlert; }
            set { Set(() => LocationAlert, ref _locationAlert, value); }
        }

        [JsonProperty("locationtext")]
        public string LocationText
        {
            get { return _locationText; }
            set { Set(() => LocationText, ref _locationText, value); }
        }

        [JsonProperty("consenturl")]
        public string ConsentUrl
        {
            get { return _consenturl; }
            set { Set(() => ConsentUrl, ref _consenturl, value); }
        }

        /// <summary>
        /// Auto-property with no Set call, so assignments do not go through Set.
        /// </summary>
        [JsonProperty("store_box_css_url")]
        public string StoreboxCssUrl { get; set; }
    }


}
