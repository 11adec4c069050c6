/*
 * Maps each server call to a relative path and an HTTP verb, then runs it through the base class's
 * send-and-parse pipeline. The overrides put the server's base URL around each path and add fixed
 * and per-session headers to the client on every call. They also parse the bare userinfo answer
 * into the envelope. Most methods block until the answer arrives. The Is3 token, logout, identity
 * and roles calls and GetCampaignsAsync return tasks instead. Token refresh and logout skip the
 * envelope and read the raw HTTP answer.
 */
using Newtonsoft.Json;
using GarvaVia.DAL.Service.Response;
using GarvaVia.Messenger;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace GarvaVia.DAL.Service
{
    /// <summary>
    /// One request per method to ServiceConfig.CurrentServiceUrl; the Is3 calls go to the
    /// endpoints of Is3Config.
    /// </summary>
    public class XVITOServiceManager : BaseJsonServiceManager, IXVITOServiceManager
    {
        /// <summary>
        /// Only Invoke calls this hook. Is3GetUserIdentity and Is3GetRoles build their requests
        /// with absolute endpoints and skip it.
        /// </summary>
        protected override string CreateRequestUri(string method)
        {
            // Example: method "stores/7" becomes GARVAVIA_SERVER_URL + "/api/stores/7".
            return string.Format(ServiceConfig.CurrentServiceUrl, method);
        }

        /// <summary>
        /// The headers PushManager sends, plus the signed-in member's Is3 access token as bearer.
        /// </summary>
        protected override HttpClient GetHttpClient()
        {
            // The headers are added to the client's defaults each time a client is fetched, so
            // every call through it carries them.
            var client = base.GetHttpClient();
            client.DefaultRequestHeaders.Add("auth-key", "YOUR_AUTH_KEY");
            // bblid carries the company id from StringConstants.
            client.DefaultRequestHeaders.Add("bblid", StringConstants.CompanyId);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // When no session is stored, or its token is empty, no Authorization header is set, as
            // happens before sign-in.
            string token = BaseApp<User>.Instance.Is3IdToken?.Token;
            if (!string.IsNullOrEmpty(token))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            return client;
        }

        /// <summary>
        /// Userinfo comes as the bare Is3User; every other type uses the base parsing.
        /// </summary>
        protected override TResponse DeserializeResponse<TResponse>(string responseString)
        {
            // The instance is created only so its type can be tested. For any other type it is
            // discarded.
            TResponse response = new TResponse();

            // The is test also matches types derived from Is3GetProfileResponse.
            if (response is Is3GetProfileResponse)
            {
                var profileResponse = response as Is3GetProfileResponse;
                profileResponse.Success = true;
                // Send calls this hook only for 2xx answers. The userinfo body is bare Is3User
                // JSON with no envelope, so Success is set here by hand.
                profileResponse.Data = JsonConvert.DeserializeObject<Is3User>(responseString);
                return response;
            }

            return base.DeserializeResponse<TResponse>(responseString);
        }

        #region Account
        public LoginResponse Login(LoginRequest request)
        {
            return ImplementPostResponse<LoginResponse>("account/login", request);
        }

        public ChangePasswordResponse ChangePassword(ChangePasswordRequest request)
        {
            return ImplementPostResponse<ChangePasswordResponse>("account/changepassword", request);
        }

        public LogoutResponse Logout(LogoutRequest request)
        {
            return ImplementPostResponse<LogoutResponse>("account/logout", request);
        }

        public ForgotPasswordResponse ForgotPassword(ForgotPasswordRequest request)
        {
            return ImplementPostResponse<ForgotPasswordResponse>("account/forgotpassword", request);
        }

        public UpdatePasswordResponse UpdatePassword(UpdatePasswordRequest request)
        {
            return ImplementPostResponse<UpdatePasswordResponse>("account/password", request);
        }
        #endregion

        #region Company, profile, contact
        public GetCompanyResponse GetCompany()
        {
            return ImplementGetResponse<GetCompanyResponse>("company");
        }

        public UpdateProfileResponse UpdateUserProfile(UpdateProfileRequest request)
        {
            return ImplementPostResponse<UpdateProfileResponse>("profile", request);
        }

        public GetProfileResponse GetUserProfile()
        {
            return ImplementGetResponse<GetProfileResponse>("profile");
        }

        public GetContactInfoResponse GetContactInfo()
        {
            return ImplementGetResponse<GetContactInfoResponse>("contactinfo");
        }

        public CallPartnerResponse CallPartner()
        {
            // A null request means Invoke posts with no content.
            return ImplementPostResponse<CallPartnerResponse>("contactinfo/callpartner", null);
        }

        public RequestContactResponse RequestContact(RequestContactRequest request)
        {
            return ImplementPostResponse<RequestContactResponse>("contactinfo/request", request);
        }

        public GetCountyGeoJsonResponse GetCountyGeoJson()
        {
            return ImplementGetResponse<GetCountyGeoJsonResponse>("counties");
        }

        public UpdatePushNotificationResponse UpdatePushNotification(UpdatePushNotificationRequest request)
        {
            return ImplementPostResponse<UpdatePushNotificationResponse>("device/push", request);
        }
        #endregion

        #region Is3
        public void IS3Login()
        {
            // Nothing here waits for the sign-in. The method returns as soon as the message is
            // sent on the MvvmLight default messenger.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new OpenLoginActivityMessage());
        }

        /// <summary>
        /// Returns the token endpoint's answer as is (access_token, expires_in, refresh_token, ...);
        /// a failed call gives a dictionary without those keys.
        /// </summary>
        public async Task<IDictionary<string, string>> Is3RefreshToken(string refreshToken)
        {
            // An OAuth refresh_token grant, sent form-urlencoded with the client id and secret in
            // the body.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "refresh_token" },
                { "refresh_token", refreshToken },
                { "client_id", Is3Config.CLIENT_ID },
                { "client_secret", Is3Config.CLIENT_SECRET }
            });
            try
            {
                // This posts to the absolute token endpoint and bypasses CreateRequestUri and
                // Send. The status is not checked, so an error body is parsed as well.
                HttpResponseMessage httpResponse = await GetHttpClient().PostAsync(Is3Config.TOKEN_ENDPOINT, form);
                // Json.NET writes a numeric value as its text, so expires_in 3600 becomes "3600".
                // A body that is not a flat JSON object throws and lands in the catch.
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(await httpResponse.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
                // Any exception returns an empty dictionary, so callers must look for keys rather
                // than catch errors.
                return new Dictionary<string, string>();
            }
        }

        public Is3CheckUserDataResponse Is3CheckUserData(Is3CheckUserDataRequest request)
        {
            return ImplementPostResponse<Is3CheckUserDataResponse>("is3/checkuserdata", request);
        }

        public async Task<bool> Is3Logout()
        {
            try
            {
                // string.Format writes a missing IdToken as empty, giving "?id_token_hint=". The
                // value is inserted as is, without URL encoding.
                HttpResponseMessage httpResponse = await GetHttpClient().GetAsync(string.Format("{0}?id_token_hint={1}", Is3Config.END_SESSION_ENDPOINT, BaseApp<User>.Instance.Is3IdToken?.IdToken));
                // Only the status counts; the body is never read.
                return httpResponse.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Task<Is3GetProfileResponse> Is3GetUserIdentity(string token)
        {
            var httpRequest = new HttpRequestMessage(HttpMethod.Get, Is3Config.USERINFO_ENDPOINT);
            // HttpClient adds a default header only when the request lacks it. So this explicit
            // bearer wins over the stored session's token set in GetHttpClient.
            httpRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // On a 2xx answer the DeserializeResponse override wraps the bare Is3User.
            return Send<Is3GetProfileResponse>(httpRequest);
        }

        public Task<Is3GetRolesResponse> Is3GetRoles()
        {
            // The roles answer goes through the base parsing as an envelope, using the stored
            // session's bearer.
            return Send<Is3GetRolesResponse>(new HttpRequestMessage(HttpMethod.Get, Is3Config.ROLES_ENDPOINT));
        }
        #endregion

        #region Card, bonus
        public GetCardImageResponse GetCardImage(GetCardImageRequest request)
        {
            // The ids are inserted into the query by string.Format without URL encoding.
            return ImplementGetResponse<GetCardImageResponse>(string.Format("card/image?userId={0}&memberCardId={1}", request.UserId, request.MemberCardId));
        }

        public GetCardInfoResponse GetCardInfo(GetCardInfoRequest request)
        {
            return ImplementGetResponse<GetCardInfoResponse>(string.Format("card/info?userId={0}&memberCardId={1}", request.UserId, request.MemberCardId));
        }

        public PayoutResponse PayoutMoney(PayoutRequest request)
        {
            return ImplementPostResponse<PayoutResponse>("bonus/payout", request);
        }

        public CheckPayoutBonusResponse CheckPayoutMoney(CheckPayoutBonusRequest request)
        {
            // This is a plain GET with no body.
            return ImplementGetResponse<CheckPayoutBonusResponse>("bonus/payout/check");
        }

        public ActivateCardResponse ActivateCard(ActivateCardRequest request)
        {
            return ImplementPostResponse<ActivateCardResponse>("card/activate", request);
        }

        public RegisterCardResponse RegisterCard(RegisterCardRequest request)
        {
            return ImplementPostResponse<RegisterCardResponse>("card/register", request);
        }

        public Is3ActivateCardResponse Is3ActivateCard(Is3ActivateCardRequest request)
        {
            return ImplementPostResponse<Is3ActivateCardResponse>("is3/activatecard", request);
        }

        public GetCreditCardsResponse GetCreditCards()
        {
            return ImplementGetResponse<GetCreditCardsResponse>("creditcards");
        }

        /// <summary>
        /// The request is the full set of cards, sent as a JSON array.
        /// </summary>
        public SaveCreditCardResponse SaveCreditCard(SaveCreditCardRequest request)
        {
            // GetCreditCards uses the same "creditcards" path; only the verb tells the two calls
            // apart.
            return ImplementPostResponse<SaveCreditCardResponse>("creditcards", request);
        }

        public GetTransactionResponse GetBonusTransactions(int page, int pageSize)
        {
            // Example: page 2 and pageSize 20 give "bonus/transactions?page=2&pageSize=20".
            return ImplementGetResponse<GetTransactionResponse>(string.Format("bonus/transactions?page={0}&pageSize={1}", page, pageSize));
        }
        #endregion

        #region Products, stores, campaigns
        public GetDynamicMenuItemsResponse GetDynamicMenuItems(DynamicMenuItemType menuType)
        {
            // The enum is sent as its integer value in the path.
            return ImplementGetResponse<GetDynamicMenuItemsResponse>(string.Format("menuitems/{0}", (int)menuType));
        }

        public GetProductsResponse GetProducts(GetProductsRequest request, int page, int numberOfProducts, string categoryId)
        {
            // string.Format writes a null categoryId as empty, giving "categoryId=" with no value.
            return ImplementGetResponse<GetProductsResponse>(string.Format("products?page={0}&size={1}&categoryId={2}&orderBy={3}", page, numberOfProducts, categoryId, request.OrderBy));
        }

        public GetProductResponse GetProduct(string productId)
        {
            return ImplementGetResponse<GetProductResponse>(string.Format("products/{0}", productId));
        }

        public GetCategoriesResponse GetCategories(GetCategoriesRequest request)
        {
            // Example: NumerOfProducts 10 is sent as "size=10", next to orderBy and pageIndex.
            return ImplementGetResponse<GetCategoriesResponse>(string.Format("categories?orderBy={0}&pageIndex={1}&size={2}", request.OrderBy, request.PageIndex, request.NumerOfProducts));
        }

        public GetStoreResponse GetStore(int storeId)
        {
            return ImplementGetResponse<GetStoreResponse>(string.Format("stores/{0}", storeId));
        }

        public GetStoreChainsResponse GetChainStores(int chainId)
        {
            return ImplementGetResponse<GetStoreChainsResponse>(string.Format("chains/{0}/stores", chainId));
        }

        /// <summary>
        /// Lat and Long are written with the invariant culture (a '.' decimal point).
        /// </summary>
        public GetStoreAroundLocationResponse GetStoreAroundLocation(GetStoreAroundLocationRequest request)
        {
            // Example: Lat 59.91 and Long 10.75 are always written as "lat=59.91&long=10.75". A
            // comma-decimal device culture would otherwise write "59,91".
            return ImplementGetResponse<GetStoreAroundLocationResponse>(string.Format(CultureInfo.InvariantCulture, "stores/around?lat={0}&long={1}&orderBy={2}&categoryId={3}", request.Lat, request.Long, request.OrderBy, request.CategoryId));
        }

        public GetChainsResponse GetChains(string categoryId)
        {
            // A null categoryId gives "chains?categoryId=".
            return ImplementGetResponse<GetChainsResponse>(string.Format("chains?categoryId={0}", categoryId));
        }

        public GetCampaignsResponse GetCampaigns(CampaignType campaignType)
        {
            // This blocks the caller until the same task that GetCampaignsAsync returns has
            // finished.
            return GetCampaignsAsync(campaignType).Result;
        }

        public Task<GetCampaignsResponse> GetCampaignsAsync(CampaignType campaignType)
        {
            // Example: a CampaignType whose value is 2 requests "campaigns/2".
            return Invoke<GetCampaignsResponse>(string.Format("campaigns/{0}", (int)campaignType), HttpMethod.Get);
        }
        #endregion
    }
}
