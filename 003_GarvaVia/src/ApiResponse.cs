/*
 * Response types for API calls, each deriving from BaseResponse. The generic form names the
 * payload type that Json.NET fills in, such as BonusTransactions for the transaction list or
 * UpdatePushResponse for a push registration. The non-generic classes add nothing to their base.
 */
using Newtonsoft.Json;
using GarvaVia.DAL;
using GarvaVia.Helpers;
using GarvaVia.Model;

using System.Collections.Generic;

namespace GarvaVia
{

    #region General Response

    public class CallPartnerResponse : BaseResponse
    {

    }

    public class GetContactInfoResponse : BaseResponse<OptimizedObservableCollection<ContactInfo>>
    {

    }

    public class GetTransactionResponse : BaseResponse<BonusTransactions>
    {

    }

    /// <summary>
    /// Payload of GetTransactionResponse. TotalRecord comes from the "total" key and is not
    /// computed by counting Transactions.
    /// </summary>
    public class BonusTransactions
    {
        [JsonProperty("total")]
        public int TotalRecord{ get; set; }

        [JsonProperty("bonustransactions")]
        public List<BonusTransaction> Transactions { get; set; }
    }


    public class RequestContactResponse : BaseResponse
    {

    }

    public class UpdatePushNotificationResponse : BaseResponse<UpdatePushResponse>
    {

    }

    public class UpdatePushResponse
    {

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("registrationid")]
        public string RegistrationId { get; set; }

        [JsonProperty("os")]
        public string OS { get; set; }

        [JsonProperty("deviceid")]
        public string Deviceid { get; set; }

        /// <summary>
        /// Kept as the raw string from "registrationdate"; no date parsing happens here.
        /// </summary>
        [JsonProperty("registrationdate")]
        public string RegistrationDate { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("pushmsgallowed")]
        public bool PushMSGAllowed { get; set; }
    }


    #endregion General Response

}
