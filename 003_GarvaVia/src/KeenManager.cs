/*
 * Builds analytics events and sends them to Keen through a lazily created KeenClient, usually
 * reached through the static Keen instance. The public send methods do their work inside Task.Run
 * and return at once, so callers get neither completion nor errors. Each event starts from
 * ConstructDefaultKeen, which adds device, location, member and company data. It then gains either
 * a UserBehavior, sent to the USER_EVENT collection, or a ReportLog, sent to REPORT_EVENT. Events
 * are sent only while NetworkDetector reports WiFi and are otherwise dropped. Exceptions are
 * caught and discarded.
 */
using Keen.Core.DataEnrichment;
using GarvaVia.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarvaVia.DAL.Service;
using CommonServiceLocator;
using AddOn = Keen.Core.DataEnrichment.AddOn;
using KeenClient = Keen.Core.KeenClient;
using ProjectSettingsProvider = Keen.Core.ProjectSettingsProvider;
using GeoIpService = Keen.Core.DataEnrichment.GeoIpService;


namespace GarvaVia
{
	public class KeenManager
	{
		private const string USER_EVENT = "UserBehaviors";
		private const string REPORT_EVENT = "ReportLogs";
		/// <summary>
		/// Item and behavior type constants travel as plain text in UserBehavior. Only the Click,
		/// Slide and View behavior names are also keys in KeenDicts.
		/// </summary>
		public const string ItemType_Store = "Store";
		public const string ItemType_Product = "Product";
		public const string ItemType_Chain = "Chain";
		public const string ItemType_MapPin = "MapPin";
		public const string ItemType_InfoButton = "InfoButton";
		public const string ItemType_BackButton = "BackButton";
		public const string ItemType_Image = "Image";
		public const string ItemType_Video = "Video";

		public const string BehaviorType_Click = "Click";
		public const string BehaviorType_Slide = "Slide";
		public const string BehaviorType_View = "View";
		public const string BehaviorType_ExitApp = "ExitApp";

		/// <summary>
		/// Page constants are used as screen names, and SendScreenBehavior looks each screen up in
		/// KeenDicts, so a page constant is sent only if it has an entry there.
		/// </summary>
		public const string PageMainMenu = "MainMenu";
		public const string PageMainMenu_Campaign = "MainMenu_Campaign";
		public const string PageMainMenu_MenuItem = "MainMenu_MenuItem";
		public const string PageMainMenu_Login = "PageMainMenu_Login";
		public const string PageMainMenu_Bonus = "PageMainMenu_Bonus";
		public const string PageMainMenu_MyPage = "PageMainMenu_MyPage";
		public const string PageMainMenu_MembershipCard = "PageMainMenu_MembershipCard";
		public const string PageMainMenu_ForgotPassword = "PageMainMenu_Login_ForgotPassword";
		
		public const string PageContact = "Contact";
		public const string PageContact_Email = "MainMenu_Contact_Email";
		public const string PageContact_Phone = "MainMenu_Contact_Phone";
		public const string PageContact_Twitter = "MainMenu_Contact_Twitter";
		public const string PageContact_Facebook = "MainMenu_Contact_Facebook";
		public const string PageContact_Instagram = "MainMenu_Contact_Instagram";
		
		public const string PageOffer = "MainMenu_Campaign_Offers";
		public const string PageOffer_ChainList = "MainMenu_Campaign_Offers_ChainList";
		public const string PageOffer_StoreList = "MainMenu_Campaign_Offers_StoreList";
		public const string PageOffer_ProductList = "MainMenu_Campaign_Offers_ProductList";
		public const string PageOffer_Map = "MainMenu_Campaign_Offers_Map";
		public const string PageOffer_Ring = "MainMenu_Campaign_Offers_Ring";
		public const string PageOffer_Tab = "MainMenu_Campaign_Offer_TabSelection";
		public const string PageOffer_ProductItem = "MainMenu_Campaign_Offer_ProductList_ProductItem";
		public const string PageOffer_StoreItem = "MainMenu_Campaign_Offer_StoreList_StoreItem";
		public const string PageOffer_MapItem = "MainMenu_Campaign_Offer_Map_MapPin";
		public const string PageOffer_MapNavigationItem = "MainMenu_Campaign_Offer_Map_MapPin_NavigationSelection";
		public const string PageOffer_StoreProducts = "MainMenu_Campaign_Offer_Map_MapPin_StoreProducts";
		public const string PageOffer_StoreDetail = "MainMenu_Campaign_Offer_StoreList_StoreDetail";
		public const string PageOffer_ProductDetail = "MainMenu_Campaign_Offer_Products_ProductDetail";
		public const string PageOffer_ChainDetail = "MainMenu_Campaign_Offer_StoreList_ChainDetail";
		public const string PageOffer_StoreProducts_StoreDetail = "MainMenu_Campaign_Offer_Map_MapPin_StoreProducts_StoreDetail";

		public const string PageFindHome = "FindHome";
		public const string PageTools = "FindHome_Tools";

		public const string ExternalLink = "ExternalLink";

		public const string ActivateCard_AdditionInfo = "ActivateCard_AdditionInfo";
		public const string ActivateCard_BankAcount = "ActivateCard_BankAcount";
		public const string ActivateCard_ReadOnly = "ActivateCard_ReadOnly";

		public const string PageCampaign = "Campaign";

		private const string ProjectIdKey = "YOUR_KEEN_PROJECT_ID";
		private const string WriteKey = "YOUR_KEEN_WRITE_KEY";

		KeenClient _keenClient;
		/// <summary>
		/// Created on first read from ProjectIdKey and WriteKey. The two empty strings leave the
		/// provider's other settings blank.
		/// </summary>
		protected KeenClient KeenClient {
			get {
				if (_keenClient == null) {
					var settingsProvider = new ProjectSettingsProvider (ProjectIdKey, "", WriteKey, "");
					_keenClient = new KeenClient(settingsProvider);
				}
				return _keenClient;
			}
		}

		static KeenManager _keenManager;
		/// <summary>
		/// The shared instance is created on first access. Constructing KeenManager directly gives
		/// a separate instance with its own client and detector.
		/// </summary>
		public static KeenManager Keen{
			get{
				if (_keenManager == null) {
					_keenManager = new KeenManager ();
				}
				return _keenManager;
			}
		}
		
		/// <summary>
		/// Maps screen names to the values sent as ScreenId. Lookup uses the indexer, so a name
		/// without an entry throws KeyNotFoundException inside SendScreenBehavior's try block and
		/// that event is not sent.
		/// </summary>
		public readonly Dictionary<string, string> KeenDicts = new Dictionary<string,string>{
			[BehaviorType_Click] = "63C281EB-D7F0-4E8E-B95C-626653015CE1",
			[BehaviorType_Slide] = "63C281EB-D7F0-4E8E-B95C-626653015CE1",
			[BehaviorType_View] = "63C281EB-D7F0-4E8E-B95C-626653015CE1",

			[PageMainMenu] = "7E350E51-3295-4FE2-8279-AC66D5150585",
			[PageMainMenu_Campaign] = "0942F8FC-F884-42E6-BA61-1764696191B1",
			[PageMainMenu_Login] = "0942F8FC-F884-42E6-BA61-1764696191B2",
			[PageMainMenu_MenuItem] = "ACDC54D7-59A4-4AEE-ABEC-00D8E7713EA2",
			[PageMainMenu_Bonus] = "412BD028-DD6F-4F9C-931A-ED6A3BDB3F5B",
			[PageMainMenu_MyPage] = "0F1EDFF7-364B-472A-B72F-01336C48FF15",
			[PageMainMenu_MembershipCard] = "FA705DB7-1C0C-4892-BA0A-9D50E8320C86",
			[PageMainMenu_ForgotPassword] = "D8E57D7D-E848-461F-9A71-FA62C0177913",

			[PageContact] = "FCC59EC9-3C19-4540-B78A-C5D2B20ABF7B",
			[PageContact_Email] = "B8FBE2C0-CA53-43FF-BEC7-5BCB644C8F17",
			[PageContact_Phone] = "0590BB46-DC40-40D0-904E-BF3D8CA4F2C9",
			[PageContact_Facebook] = "23E807A3-21FC-471F-B367-1E56C9B0204E",
			[PageContact_Twitter] = "A9B08674-FC28-44B4-AAF1-3B1A31FE8F28",
			[PageContact_Instagram] = "F991327E-48E7-4245-BA63-31645CB09E08",

			[PageFindHome] = "F991327E-48E7-4245-BA63-31645CB09E09",
			[PageTools] = "F991327E-48E7-4245-BA63-31645CB09E10",

			[ExternalLink] = "F991327E-48E7-4245-BA63-31645CB09E11",

			[ActivateCard_AdditionInfo] = "8BCD7440-59A5-462B-9133-CBD93187D53B",
			[ActivateCard_BankAcount] = "B82AF9CC-835C-4E03-9F40-790517C930B2",
			[ActivateCard_ReadOnly] = "0CF3436C-D6CF-4686-88DB-28232367EBFF",

			[PageOffer] = "BF9B2F28-D47C-46AC-9DA1-87AF883FAE3C",
			[PageOffer_Tab] = "8F7EE5EA-B58B-42C6-B962-382181527BF0",
			[PageOffer_ProductItem] = "CFE1DB99-A6B7-460E-96D9-6772C0D582B2",
			[PageOffer_StoreItem] = "BC1B99AC-D41A-47B4-B7BB-ABBBF9701636",
			[PageOffer_MapItem] = "33BE72E4-524F-467B-9C37-C561167C3B63",
			[PageOffer_Ring] = "33BE72E4-524F-467B-9C37-C561167C3B64",
			[PageOffer_MapNavigationItem] = "F14E440A-D592-4E73-B173-4086095AEC5E",
			[PageOffer_StoreProducts] = "63C281EB-D7F0-4E8E-B95C-626653015CE1",
			[PageOffer_StoreList] = "BA6BCB35-32F5-433E-86A8-FE7D92040708",
			[PageOffer_ProductList] = "D4C8C3A9-BE0B-4F70-ADC2-22A9BD1864E0",
			[PageOffer_ChainList] = "D7B70869-CAAD-44F7-BDE9-60F4A76C2861",
			[PageOffer_Map] = "94A727D9-8FFE-40BC-9843-11EB414DC7C5",
			[PageOffer_StoreDetail] = "3F0B3AE4-26EF-4A58-AD51-1EDCC4984595",
			[PageOffer_ProductDetail] = "5BF09411-F9F2-4E0C-B54E-B3D963DCB9FF",
			[PageOffer_ChainDetail] = "57D01163-E4A0-4F0B-A1A2-5B182E642FD8"
		};

		public KeenManager ()
		{
		}

		protected INetworkDetector _networkDetector;

		protected INetworkDetector NetworkDetector {
			// Resolved from the service locator on first read unless a value was set earlier. The
			// setter lets a subclass supply its own detector.
			get { return _networkDetector ?? (_networkDetector = ServiceLocator.Current.GetInstance<INetworkDetector>()); }
			set { _networkDetector = value; }
		}

		public void SendScreenBehaviorEvent (UserBehavior userBehavior, KeenProduct keenProduct = null, KeenStore keenStore = null)
		{
			try {
				// The WiFi check runs before the null check, so while off WiFi nothing is done
				// whatever the input.
				if (NetworkDetector.IsWifiConnected) {
					if (userBehavior == null) {
						return;
					}
					
					KeenData keen = ConstructDefaultKeen ();
					keen.UserBehavior = userBehavior;
					// Product and store are attached only when given; otherwise KeenData keeps its
					// own values for them.
					if (keenProduct != null) {
						keen.Product = keenProduct;
					}
					if (keenStore != null) {
						keen.Store = keenStore;
					}
					KeenClient.AddEvent(USER_EVENT, keen);
				}
			} catch (Exception) {
			}
		}

		public void SendTimeExit(){
			// An exit event has no screen, so ScreenId is null and no KeenDicts lookup happens.
			// The stay time is sent as 00:00:00.
			SendScreenBehavior (
				null,
				null,
				null,
				null,
				null,
				DateTime.Now,
				TimeSpan.Zero,
				BehaviorType_ExitApp);
		}
		public void SendScreenBehavior (string screen, string item, string itemGuid, string itemName, string itemType, string behaviorType ,KeenProduct keenProduct = null, KeenStore keenStore = null)
		{
			// Stamps the current local time and a zero stay time, then passes everything to the
			// full overload.
			SendScreenBehavior (screen, item, itemGuid, itemName, itemType, DateTime.Now, TimeSpan.Zero, behaviorType, keenProduct, keenStore);
		}

		public void SendScreenBehavior (string screen, string item, string itemGuid, string itemName, string itemType,DateTime timeAccess, TimeSpan timeStay, string behaviorType ,KeenProduct keenProduct = null, KeenStore keenStore = null)
		{
			// Runs on the thread pool and is not awaited, so the method returns before the event
			// is built or sent, and a failed lookup or send never reaches the caller.
			Task.Run (() => {
				try {
					// A null screen gives a null ScreenId. The access time is converted to UTC; a
					// time of unspecified kind counts as local. The "hh" format keeps only the hours
					// component: 90 seconds gives "00:01:30", and 1 day 2 hours gives "02:00:00".
					var behavior = new UserBehavior {
						ScreenId = screen == null ? null : KeenDicts[screen],
						Screen = screen,
						ItemId = item,
						ItemName = itemName,
						ItemType = itemType,
						ItemGuid = itemGuid,
						BehaviorType = behaviorType,
						AccessTime = timeAccess.ToUniversalTime(),
						TimeStay = timeStay.ToString(@"hh\:mm\:ss")
					};
					// The WiFi check happens here on the pool thread, at send time rather than
					// when the caller asked.
					SendScreenBehaviorEvent (behavior, keenProduct, keenStore);
				} catch (Exception) {
				}
			}).ConfigureAwait (false);
		}

		public void SendReport (string name, string type, string message, string stacktrace, Dictionary<string, string> data)
		{
			Task.Run (() => {
				try {	
					// TimeReport is read when the task runs, which can be later than the moment
					// SendReport returned.
					var reportLog = new ReportLog () {
						ReportPlace = name,
						ReportType = type,
						Message = message,
						Data = data,
						Stacktrace = stacktrace,
						TimeReport = DateTime.UtcNow
					};

					SendReportLogEventToKeen (reportLog);
				} catch (Exception) {
				}
			}).ConfigureAwait (false);
			
		}
			
		private void SendReportLogEventToKeen (ReportLog reportLog)
		{
			try {
				// A null log returns before the network is checked.
				if (reportLog == null) {
					return;
				}
				if (NetworkDetector.IsWifiConnected)
				{
					KeenData keen = ConstructDefaultKeen();

					keen.ReportLog = reportLog;
					KeenClient.AddEvent(REPORT_EVENT, keen);
				}
			}
			catch
			{
				
			}
		}
		
		KeenData ConstructDefaultKeen(){
			KeenData keen = new KeenData ();

			//Member profile data
			keen.Device = App.DeviceInfo;
			//Time and location data
			Keen keenObject = new Keen ();
			// Location is attached only when both values are zero or positive, so a negative
			// latitude or longitude omits it. The list holds Long first, then Lat, as Keen reads it.
			if ((App.Lat >= 0) && (App.Long >= 0))
			{
				keenObject.Location = new Location() { Coordinates = new List<double>() {App.Long, App.Lat}};
			}

			keen.Keen = keenObject;
			//User profile data
			if(BaseApp<User>.Instance.IsRegistered){
				// Member data is added only for registered users, so events from other users carry
				// no Member.
				keen.Member = new KeenMember (){
					LastLogin = BaseApp<User>.Instance.User.LastLogin,
					SeniorityDate = BaseApp<User>.Instance.User.SeniorityDate,
					MemberGuid = BaseApp<User>.Instance.User.MemberGuid
				};
			}
			// Company data is read from UserManager.Company when the event is built, so it
			// reflects whatever company is loaded at that moment.
			if (UserManager.Company != null) {
				keen.Company = new KeenCompany () {
					CompanyId = UserManager.Company.CompanyId,
					UpdatedTime = UserManager.Company.UpdateTime,
					Name = UserManager.Company.Name,
					IXVITOId = UserManager.Company.IXVITOId
				};		
			}
			
			return keen;
		}
		

	}
}
