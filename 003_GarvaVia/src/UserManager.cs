/*
 * Handles account, company and contact-preference work for the app, mostly by wrapping
 * ServiceManager calls in Task.Run and keeping selected results in the SQLite repository obtained
 * from the service locator. Login and GetUserProfile sort the birth-year resident cards and may
 * seed App.Lat and App.Long from the stored position. GetCompanyInfo resolves a company from the
 * server, the local store or the theme default, and writes its identity and portal URLs into
 * Is3Config. Contact info rows keep their per-chain Disable and ToggleTime values locally across
 * server refreshes. The Is3 methods refresh tokens and roles held on BaseApp<User>.Instance.
 */
using System;
using System.Threading.Tasks;
using GarvaVia.DAL;
using GarvaVia.DAL.Service.Response;
using GarvaVia.Model;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using CommonServiceLocator;

namespace GarvaVia
{
	public class UserManager : BaseManager{
		static Company _company;
		static LocationPicker _locationPicker;

        static Company _defaultCompany = new Company();
        /// <summary>
        /// Resolved from the service locator on every access, so the static members below need a
        /// location provider to be set before they are used.
        /// </summary>
        static BaseSQLiteRepository Repository => ServiceLocator.Current.GetInstance<BaseSQLiteRepository>();
        static ThemeManager.BaseThemeManager Themes => ServiceLocator.IsLocationProviderSet ? ServiceLocator.Current.GetInstance<ThemeManager.BaseThemeManager>() : null;

		public static LocationPicker LocationPicker {
            // The table is treated as holding at most one row, matching SaveLocationPicker. When
            // it is empty, a new LocationPicker is returned but not saved.
            get {
                var locations = Repository.GetAll<LocationPicker>();
                if(locations?.Count > 0){
					_locationPicker = locations[0];
				}else{
					_locationPicker = new LocationPicker ();
				}
				return _locationPicker;
			}
		}

        public static Company Company {
            get {
                // When the locator is set, the row with key 0 is re-read on each access, and a
                // null result falls back to the theme's default company. Without a locator, the
                // last held value is returned, or null, because Themes is then null too.
                if (ServiceLocator.IsLocationProviderSet)
                {
                    _company = Repository.Get<Company>(0);
                }
                if (_company == null)
                {
                    _company = Themes?.DefaultCompany;
                }
                return _company;
            }
		}

        public UserManager()
        {
        }

		public Task<LoginResponse> Login(string username, string password)
		{
			return Task.Run (() => {
				LoginRequest loginRequest = new LoginRequest ()
				{
					Username = username,
					Password = password,
					DeviceId = App.DeviceInfo != null ? App.DeviceInfo.DeviceId : ""
				};

				GarvaVia.DAL.LoginResponse response = ServiceManager.Login(loginRequest);
				if(response.Success && response.Data != null && response.Data.User != null && response.Data.User.NewBirthYearResidents != null) {
					// Orders the cards by IncreaseId ascending, so ids 5, 2, 9 become 2, 5, 9.
					response.Data.User.NewBirthYearResidents.Sort(delegate (BirthYearResident card1, BirthYearResident card2)
					{
						if (card1.IncreaseId > card2.IncreaseId)
						{
							return 1;
						}
						return card1.IncreaseId < card2.IncreaseId ? -1 : 0;
					});
				}
				if(response.Success && response.Data != null && response.Data.User != null && response.Data.User.Position != null) {
					// The profile position is used only when no location has been set, judged by
					// both coordinates being exactly 0. Using it marks the app as having no GPS
					// fix.
					if(App.Lat == 0 && App.Long == 0){
						App.Lat = response.Data.User.Position.Latitute;
						App.Long = response.Data.User.Position.Longtitute;
                        App.LocationService = LocationService.NoGPS;
					}
				}
				return response;
			});
		}

		public Task<ChangePasswordResponse> ChangeNewPassword (string newPassword) {
			return Task.Run (() => {
				ChangePasswordRequest request = new ChangePasswordRequest () {
					NewPassword = newPassword
				};
				return ServiceManager.ChangePassword (request);
			});
		}

		public Task<bool> NotifyLogoutEvent ()
		{
			return Task.Run (() => {
				LogoutRequest request = new LogoutRequest ();
				LogoutResponse response = ServiceManager.Logout (request);
				// Only the Success flag reaches the caller.
				return response.Success;
			});
		}

        public Task<ForgotPasswordResponse> ForgotPassword (string username)
		{
			return Task.Run (() => {
				ForgotPasswordRequest request = new ForgotPasswordRequest () {
					Username = username
				};
				return ServiceManager.ForgotPassword (request);
			});
		}

		public Task<GetCompanyResponse> GetCompanyInfo()
		{
			return Task.Run(() => {
				GetCompanyResponse response = GetCompanyFromServer ();
			
				Company company = null;
				// A successful response replaces every stored company with the new one.
				if (response.Success) {
					company = response.Data;
					Repository.DeleteAll<Company> ();
					Repository.Save<Company> (company);
				}
				if (company == null)
				{
					// Without server data, the stored company with the configured CompanyId is
					// used, then the theme default.
					Company savedCompany = Repository.Get<Company>(i => i.CompanyId == StringConstants.CompanyId);
					if (savedCompany != null) { 
						company = savedCompany;
					}
					else
					{
						company = Themes.DefaultCompany;
					}
				}
                // CLIENT_ID always comes from the theme, whatever company was resolved.
                Is3Config.CLIENT_ID = Themes.ClientiD;
                if (string.IsNullOrEmpty(company.IamUrl))
                {
                    company.IamUrl = Themes.DefaultCompany.IamUrl;
                }
				// Uri.Authority holds the host and any non-default port without the scheme, so
				// AUTHORITY ends up as host or host:port, while the path and scheme go to their
				// own fields. An IamUrl that is not absolute makes this constructor throw, which
				// fails the task.
				Uri IamUri = new Uri(company.IamUrl);
				Is3Config.AUTHORITY = IamUri.Authority.Replace("https://", string.Empty).Replace("http://", string.Empty);
				Is3Config.ABSOLUTE_PATH = IamUri.AbsolutePath;
				Is3Config.SCHEME = IamUri.Scheme;
                Is3Config.SetUpUrls();
				// A company without a PortalUrl leaves the portal fields at whatever they held
				// before.
				if (!string.IsNullOrEmpty(company.PortalUrl))
				{
					Uri PortalUri = new Uri(company.PortalUrl);
					Is3Config.PORTAL_AUTHORITY = PortalUri.Authority.Replace("https://", string.Empty).Replace("http://", string.Empty);
					Is3Config.PORTAL_ABSOLUTE_PATH = PortalUri.AbsolutePath;

				}
				_company = company;
				// Data is replaced with the resolved company even when Success is false, so
				// callers get a usable company together with the failure flag.
				response.Data = company;
				return response;
			});
		}

		public GetCompanyResponse GetCompanyFromServer()
		{
			return ServiceManager.GetCompany();
		}

		public Task<UpdateProfileResponse> UpdateUserProfile(UpdateProfileRequest request) {
			return Task.Run (() => {
				return ServiceManager.UpdateUserProfile (request);
			});
		}

        public Task<GetProfileResponse> GetUserProfile()
        {
            return Task.Run(() => {
                DAL.GetProfileResponse response = ServiceManager.GetUserProfile();
                if (response.Success == true && response.Data != null && response.Data.NewBirthYearResidents != null) {
                    response.Data.NewBirthYearResidents.Sort(delegate (BirthYearResident card1, BirthYearResident card2)
                    {
                        if (card1.IncreaseId > card2.IncreaseId)
                        {
                            return 1;
                        }
                        return card1.IncreaseId < card2.IncreaseId ? -1 : 0;
                    });
					if(response.Data.Position != null) {
						if(App.Lat == 0 && App.Long == 0){
							App.Lat = response.Data.Position.Latitute;
							App.Long = response.Data.Position.Longtitute;
                            App.LocationService = LocationService.NoGPS;
                        }
					}
                }
                return response;
            });
		}

		private bool NeedNewToken(string token, string refreshToken, DateTime? expirationTime)
		{
			DateTime now = DateTime.Now.ToUniversalTime();
			if (!string.IsNullOrEmpty(refreshToken))
			{
				return true;
			}
			return false;
		}

		public Task<UpdatePasswordResponse> UpdateUserPassword(UpdatePasswordRequest request) {
			return Task.Run (() => {
				return ServiceManager.UpdatePassword (request);
			});
		}

        public Task<GetContactInfoResponse> GetAllContactInfo(){
			return Task.Run (() => {
				var localToggleInfo = Repository.GetAll<ContactInfo>();
				var response = ServiceManager.GetContactInfo();
				if (response.Success) {
					// Disable and ToggleTime from the local rows are copied onto the fresh list by
					// ChainId before the table is replaced, so user choices survive a refresh.
					// Chains new to the server keep the server values.
					foreach(var info in response.Data){
						var localInfo = localToggleInfo.Find(i=> i.ChainId == info.ChainId);
						if(localInfo != null){
							info.Disable = localInfo.Disable;
							info.ToggleTime = localInfo.ToggleTime;
						}
					}
					Repository.DeleteAll<ContactInfo> ();
					Repository.Save<ContactInfo> (response.Data);
				}
				return response;
			});
        }

        public Task<GetContactInfoResponse> GetContactInfo(){
			return Task.Run (() => {
				return ServiceManager.GetContactInfo();
			});
        }

        /// <summary>
        /// Marked async without awaiting, so the lookup runs synchronously and returns a completed
        /// task. The result is null when no row has that ChainId.
        /// </summary>
        public async Task<ContactInfo> GetContactInfo(string chainId) {
            return Repository.GetAll<ContactInfo>().Find(i => i.ChainId == chainId);
        }

        public async Task ToggleContactInfo (string chainId, bool enabled, long toggleTime = -1)
        {
			var info = Repository.GetAll<ContactInfo> ();
			if (info?.Count > 0) {
				var chain = info.Find (i => i.ChainId == chainId);
				if (chain != null) {
					chain.Disable = !enabled;
					// ToggleTime changes only for a positive value, so the default -1 keeps the
					// stored time. An unknown chainId changes nothing.
					if(toggleTime > 0){
						chain.ToggleTime = toggleTime;
					}
					Repository.Save (chain);
				}
			}
        }

        public async Task ToggleAllContactInfo(long currentTime)
        {
            var info = Repository.GetAll<ContactInfo>();
            foreach(var i in info)
            {
                // A row is disabled exactly when its ToggleTime lies after currentTime. With
                // ToggleTime 2000, a currentTime of 1500 disables it and 2500 enables it.
                i.Disable = (i.ToggleTime > currentTime);
            }
            Repository.Save(info);
        }

        public Task<CallPartnerResponse> CallPartner()
		{
			return Task.Run (() => {
				return ServiceManager.CallPartner ();
			});
		}

		public Task<RequestContactResponse> RequestContact(RequestContactRequest request)
		{
			return Task.Run (() => {
				return ServiceManager.RequestContact(request);
			});
		}

		public void SaveLocationPicker (LocationPicker location) {
			// Deleting first keeps a single row, which the LocationPicker getter reads back.
			Repository.DeleteAll<LocationPicker> ();
			Repository.Save<LocationPicker> (location);

		}

        public Company LoadLocalCompanyInfo () {
			return Repository.Get<Company> (0);
		}

		public List<GarvaVia.Model.County> LoadLocalCounties () {
			return Repository.GetAll<GarvaVia.Model.County> ();
		}

		public void SaveCounties(List<GarvaVia.Model.County> counties) {
			Repository.DeleteAll<GarvaVia.Model.County> ();
			Repository.Save<GarvaVia.Model.County> (counties);
		}

		public Task<GeoJSON.Net.Feature.FeatureCollection> GetCountyGeoJson()
		{
			return Task.Run (() => {
				// Returns Data whether or not the call succeeded.
				return ServiceManager.GetCountyGeoJson().Data;
			});
		}

		public void IS3Login()
		{
			ServiceManager.IS3Login();
		}

		public Task<IDictionary<string, string>> Is3RefreshToken(string refreshToken)
		{
            return ServiceManager.Is3RefreshToken(refreshToken);
		}

        public Task<Is3CheckUserDataResponse> CheckUserData(Is3User is3User)
        {
            return Task.Run(() =>
            {
                Is3CheckUserDataRequest request = new Is3CheckUserDataRequest()
                {
                    IdToken = is3User.Is3Id,
                    Mobile = is3User.Mobile,
                    Birthdate = is3User.Birthdate,
                    FirstName = is3User.FirstName,
                    LastName = is3User.LastName,
                    Email = is3User.Email,
                    PreferredUserName = is3User.Email,
                    EmailVerified = is3User.EmailVerified,
                    MobileVerified = is3User.MobileVerified
                };
                return ServiceManager.Is3CheckUserData(request);
            });
        }

        public async Task<bool> Is3Logout()
        {
            return await ServiceManager.Is3Logout();
        }

		public async Task<Is3GetProfileResponse> Is3GetUserProfile(string token, string refreshToken, DateTime? expirationTime)
		{
			// NeedNewToken decides whether to refresh and returns true for any non-empty
			// refreshToken. The refresh itself uses the refresh token stored on
			// BaseApp<User>.Instance.Is3IdToken, not the argument.
			if (NeedNewToken (token, refreshToken, expirationTime)) {
				IDictionary<string, string> result = await Is3RefreshToken (BaseApp<User>.Instance.Is3IdToken.RefreshToken);
				// TryGetValue sets its out value to null when a key is missing. An absent
				// access_token or refresh_token therefore overwrites token, and the stored refresh
				// token, with null.
				result.TryGetValue ("access_token", out token);
				string expiredIn;
				result.TryGetValue ("expires_in", out expiredIn);
				result.TryGetValue ("refresh_token", out refreshToken);
				BaseApp<User>.Instance.Is3IdToken.Token = token;
				BaseApp<User>.Instance.Is3IdToken.RefreshToken = refreshToken;
				// An expires_in of "3600" gives now plus one hour in UTC. An unparseable value
				// clears the expiration time.
				BaseApp<User>.Instance.Is3IdToken.TokenExpirationTime = int.TryParse(expiredIn, out int seconds) ? DateTime.Now.AddSeconds(seconds).ToUniversalTime() : (DateTime?)null;
			}
            // The identity request uses the new access token after a refresh, and otherwise the
            // one passed in.
            return await ServiceManager.Is3GetUserIdentity(token);
        }

        public async Task<List<string>> Is3GetRoles()
        {
            var response = await ServiceManager.Is3GetRoles();
            // Only the first role is kept on the user: the Is3User is read, changed and assigned
            // back. The raw Roles list is returned and may be null.
            if (response.Roles?.Count > 0)
            {
                Is3User is3User = BaseApp<User>.Instance.Is3User;
                is3User.Role = response.Roles[0];
                BaseApp<User>.Instance.Is3User = is3User;
            }
            return response.Roles;
        }
	}
}
