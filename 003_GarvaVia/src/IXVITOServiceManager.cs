/*
 * Lists every call the app makes to its server, grouped by area. Each method takes a request type
 * and returns its envelope-derived response. Only the Is3 token, logout, identity and roles calls
 * and GetCampaignsAsync return tasks; every other method returns the parsed response directly.
 * IS3Login returns nothing and hands sign-in off instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaVia.DAL;
using GarvaVia.DAL.Service.Response;

namespace GarvaVia
{
    /// <summary>
    /// The app's calls to its server. The synchronous methods block; managers run them inside
    /// Task.Run.
    /// </summary>
    public interface IXVITOServiceManager
    {
        #region Account
        /// <summary>
        /// The returned Data holds both the user and the session token that starts the sign-in.
        /// </summary>
        LoginResponse Login(LoginRequest request);
        ChangePasswordResponse ChangePassword(ChangePasswordRequest request);
        LogoutResponse Logout(LogoutRequest request);
        ForgotPasswordResponse ForgotPassword(ForgotPasswordRequest request);
        UpdatePasswordResponse UpdatePassword(UpdatePasswordRequest request);
        #endregion

        #region Company, profile, contact
        GetCompanyResponse GetCompany();
        UpdateProfileResponse UpdateUserProfile(UpdateProfileRequest request);
        GetProfileResponse GetUserProfile();
        GetContactInfoResponse GetContactInfo();
        CallPartnerResponse CallPartner();
        RequestContactResponse RequestContact(RequestContactRequest request);
        GetCountyGeoJsonResponse GetCountyGeoJson();
        UpdatePushNotificationResponse UpdatePushNotification(UpdatePushNotificationRequest request);
        #endregion

        #region Is3
        /// <summary>
        /// Hands the sign-in to the platform, which answers with OnLoginCompleteMessage.
        /// </summary>
        void IS3Login();
        /// <summary>
        /// The result is the token endpoint's raw key/value answer, not a BaseResponse, so callers
        /// look for keys such as access_token.
        /// </summary>
        Task<IDictionary<string, string>> Is3RefreshToken(string refreshToken);
        Is3CheckUserDataResponse Is3CheckUserData(Is3CheckUserDataRequest request);
        /// <summary>
        /// True only when the end-session endpoint answers with a success status.
        /// </summary>
        Task<bool> Is3Logout();
        /// <summary>
        /// The given token is the bearer for this one call, in place of the stored session's token.
        /// </summary>
        Task<Is3GetProfileResponse> Is3GetUserIdentity(string token);
        Task<Is3GetRolesResponse> Is3GetRoles();
        #endregion

        #region Card, bonus
        GetCardImageResponse GetCardImage(GetCardImageRequest request);
        GetCardInfoResponse GetCardInfo(GetCardInfoRequest request);
        PayoutResponse PayoutMoney(PayoutRequest request);
        CheckPayoutBonusResponse CheckPayoutMoney(CheckPayoutBonusRequest request);
        ActivateCardResponse ActivateCard(ActivateCardRequest request);
        RegisterCardResponse RegisterCard(RegisterCardRequest request);
        Is3ActivateCardResponse Is3ActivateCard(Is3ActivateCardRequest request);
        GetCreditCardsResponse GetCreditCards();
        SaveCreditCardResponse SaveCreditCard(SaveCreditCardRequest request);
        GetTransactionResponse GetBonusTransactions(int page, int pageSize);
        #endregion

        #region Products, stores, campaigns
        GetDynamicMenuItemsResponse GetDynamicMenuItems(DynamicMenuItemType menuType);
        /// <summary>
        /// The page, size and category go into the URL; the ordering comes from the request.
        /// </summary>
        GetProductsResponse GetProducts(GetProductsRequest request, int page, int numberOfProducts, string categoryId);
        GetProductResponse GetProduct(string productId);
        GetCategoriesResponse GetCategories(GetCategoriesRequest request);
        GetStoreResponse GetStore(int storeId);
        GetStoreChainsResponse GetChainStores(int chainId);
        GetStoreAroundLocationResponse GetStoreAroundLocation(GetStoreAroundLocationRequest request);
        GetChainsResponse GetChains(string categoryId);
        /// <summary>
        /// This is the blocking form of GetCampaignsAsync; both make the same call for the campaign
        /// type.
        /// </summary>
        GetCampaignsResponse GetCampaigns(CampaignType campaignType);
        Task<GetCampaignsResponse> GetCampaignsAsync(CampaignType campaignType);
        #endregion
    }
}
