/*
 * Request bodies that Json.NET serializes for the API. Each property's JsonProperty attribute sets
 * its wire key, and CustomDateTimeConverter cuts dates down to a day. UpdateProfileRequest leaves
 * out null optional fields, so only the values a caller sets are sent, but its bool flags always
 * go out. LogoutRequest has no members and serializes to an empty JSON object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using GarvaVia.DAL;
using GarvaVia.Model;
using System;
using System.Collections.Generic;

namespace GarvaVia
{
    public class LogoutRequest
    {
        #region Constructor
        public LogoutRequest()
        {
        }
        #endregion
    }

    /// <summary>
    /// Sent with the keys "pushmsgallowed" and "deviceid". No NullValueHandling is set, so a null
    /// DeviceId is written as JSON null.
    /// </summary>
    public class UpdatePushNotificationRequest
    {
        #region Properties
        [JsonProperty("pushmsgallowed")]
        public bool PushMSGAllowed { get; set; }

        [JsonProperty("deviceid")]
        public string DeviceId { get; set; }
        #endregion Properties
    }

    public class UpdatePasswordRequest{

        #region Properties
        [JsonProperty("oldpassword")]
        public string OldPass { get; set; }

        [JsonProperty("newpassword")] 
        public string NewPass { get; set; }
        #endregion Properties

    }

    /// <summary>
    /// Used through the JsonConverter attribute on UpdateProfileRequest.BirthDate. It keeps the ISO
    /// converter's behaviour but replaces its format.
    /// </summary>
    public class CustomDateTimeConverter : IsoDateTimeConverter   
    {
        #region Constructor
        public CustomDateTimeConverter()
        {
            // Dates are written with only year, month and day: 17 May 1990 14:30 becomes
            // "1990-05-17", and the time part is dropped.
            base.DateTimeFormat = "yyyy-MM-dd";
        } 
        #endregion
    }

    public class UpdateProfileRequest
    {
        #region Properties
        /// <summary>
        /// JsonIgnore takes precedence over the JsonProperty below, so UserId is never written to
        /// or read from JSON.
        /// </summary>
        [JsonIgnore]
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string UserId { get; set; }

        /// <summary>
        /// Username == Email
        /// </summary>
        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Username { get; set; }

        [JsonProperty("mobile", NullValueHandling = NullValueHandling.Ignore)]
        public string Mobile { get; set; }

        [JsonProperty("firstname", NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastname", NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        /// <summary>
        /// A null BirthDate is left out. Otherwise it goes through CustomDateTimeConverter and is
        /// sent as a "yyyy-MM-dd" string.
        /// </summary>
        [JsonProperty("birthdate", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public DateTime? BirthDate { get; set; }

        [JsonProperty("regaccnr", NullValueHandling = NullValueHandling.Ignore)]
        public string RegisterAccountForBonus { get; set; }

        [JsonProperty("accnr", NullValueHandling = NullValueHandling.Ignore)]
        public string UTBAccountForBonus { get; set; }

        [JsonProperty("gender", NullValueHandling = NullValueHandling.Ignore)]
        public string Gender { get; set; }

        [JsonProperty("housingtype", NullValueHandling = NullValueHandling.Ignore)]
        public string House { get; set; }

        /// <summary>
        /// No NullValueHandling is set here, so a null count is sent as "carsinhousehold": null
        /// rather than left out.
        /// </summary>
        [JsonProperty("carsinhousehold")]
        public int? CarsInHousehold { get; set; }

        /// <summary>
        /// A bool can never be null, so NullValueHandling.Ignore never applies to this flag or the
        /// other bool flags. Each one is always sent, and is false unless set.
        /// </summary>
        [JsonProperty("leisurehouse", NullValueHandling = NullValueHandling.Ignore)]
        public bool LeisureHouse { get; set; }

        /// <summary>
        /// Excluded from JSON, so the value stays on the client object only.
        /// </summary>
        [JsonIgnore]
        public bool ContactMe { get; set; }

        [JsonProperty("bblinsurance", NullValueHandling = NullValueHandling.Ignore)]
        public bool IxvitoInsurance { get; set; }

        [JsonProperty("bbltelecomservices", NullValueHandling = NullValueHandling.Ignore)]
        public bool Bbltelecomservices { get; set; }

        [JsonProperty("kraftinor", NullValueHandling = NullValueHandling.Ignore)]
        public bool Kraftinor { get; set; }

        [JsonProperty("sectoralarm", NullValueHandling = NullValueHandling.Ignore)]
        public bool SectorAlarm { get; set; }

        [JsonProperty("residents", NullValueHandling=NullValueHandling.Ignore)]
        public string  Residents { get; set; }

        /// <summary>
        /// This is a public field rather than a property. Json.NET still serializes it because of
        /// its JsonProperty attribute, and leaves it out while it is null.
        /// </summary>
        [JsonProperty("birthyearresidents", NullValueHandling = NullValueHandling.Ignore)]
        public List<BirthYearResident> BirthYearResidents;

        [JsonProperty("bbltelecomservicescontact", NullValueHandling = NullValueHandling.Ignore)]
        public bool BbltelecomservicesContact { get; set; }

        [JsonProperty("kraftinorcontact", NullValueHandling = NullValueHandling.Ignore)]
        public bool KraftinorContact { get; set; }

        [JsonProperty("sectoralarmcontact", NullValueHandling = NullValueHandling.Ignore)]
        public bool SectorAlarmContact { get; set; }

        [JsonProperty("bblinsurancecontact", NullValueHandling = NullValueHandling.Ignore)]
        public bool IxvitoInsuranceContact { get; set; }
        #endregion
      
        #region Constructors
        public UpdateProfileRequest()
        {
        }
        #endregion Constructor
    }

}
