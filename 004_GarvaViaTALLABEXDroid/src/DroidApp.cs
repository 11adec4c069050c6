/*
 * Sets up the Android head's services. The app object creates its navigator, dialogs, loading
 * service, network detector, login screen and push service once, as properties. InitContainer
 * registers them in MVVM Light's SimpleIoc as factories that return those same objects, so the
 * core's lookups and the host share them. It also points CommonServiceLocator at SimpleIoc,
 * registers storage and the managers, maps each page key to a view model type, and then builds
 * Screens and the device info. The database goes under DataFolder, and the culture is fixed to
 * Norwegian Bokmål.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL.Service;
using GarvaVia.DAL.Storage;
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.ThemeManager;
using GarvaVia.ViewModel;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// The Android head's start, in plain .NET: App.Init&lt;DroidApp&gt;() fills the container the core
    /// resolves from. The launcher page (Splash) is opened by the host.
    /// </summary>
    public class DroidApp : App
    {
        /// <summary>
        /// SimpleIoc.Default seen through CommonServiceLocator's interface, which MVVM Light's
        /// SimpleIoc does not implement in this package.
        /// </summary>
        private class SimpleIocLocator : ServiceLocatorImplBase
        {
            /// <summary>
            /// A null key asks SimpleIoc for the default instance and any other key for the keyed
            /// one, so ServiceLocator.Current.GetInstance(type, key) reaches keyed registrations.
            /// </summary>
            protected override object DoGetInstance(Type serviceType, string key)
            {
                return key == null ? SimpleIoc.Default.GetInstance(serviceType) : SimpleIoc.Default.GetInstance(serviceType, key);
            }

            /// <summary>
            /// Gives the instances SimpleIoc holds for the type.
            /// </summary>
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return SimpleIoc.Default.GetAllInstances(serviceType);
            }
        }

        /// <summary>
        /// The app's data folder (the SQLite file lives here). Set it before App.Init.
        /// </summary>
        public static string DataFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GarvaVia.TALLABEX");

        /// <summary>
        /// These objects live as long as the app object; the factory registrations below hand out
        /// these same instances instead of new ones.
        /// </summary>
        public NavigationService Navigator { get; } = new NavigationService();
        public DialogService Dialogs { get; } = new DialogService();
        public LoadingService Loading { get; } = new LoadingService();
        public NetworkDetector Network { get; } = new NetworkDetector();
        /// <summary>
        /// LoginScreen subscribes to OpenLoginActivityMessage in its constructor, so it listens
        /// from the moment the app object exists.
        /// </summary>
        public LoginScreen Login { get; } = new LoginScreen();
        public PushService Push { get; } = new PushService();
        /// <summary>
        /// Set at the end of InitContainer, after every page key is configured.
        /// </summary>
        public Screens Screens { get; private set; }

        public override void InitContainer()
        {
            var locator = new SimpleIocLocator();
            // The provider hands back the same locator on each call, so every
            // ServiceLocator.Current lookup goes to SimpleIoc.Default.
            ServiceLocator.SetLocatorProvider(() => locator);
            // Creating the locator runs its static constructor, which registers the view models.
            SimpleIoc.Default.Register<ViewModelLocator>(true);

            SimpleIoc.Default.Register<IBBLNavigationService>(() => Navigator);
            // Dialogs is registered under three interfaces, so IDialogService, IWebViewDialog and
            // IMultiLineAlert all resolve to the one DialogService.
            SimpleIoc.Default.Register<IDialogService>(() => Dialogs);
            SimpleIoc.Default.Register<IWebViewDialog>(() => Dialogs);
            SimpleIoc.Default.Register<IMultiLineAlert>(() => Dialogs);
            SimpleIoc.Default.Register<ILoadingService>(() => Loading);
            SimpleIoc.Default.Register<INetworkDetector>(() => Network);
            SimpleIoc.Default.Register<IErrorHandler>(() => ErrorHandler.Instance);

            // Registers ISQLite through the overridable method, so a subclass can change where the
            // database lives.
            RegisterSQLDataStorage();
            SimpleIoc.Default.Register<BaseSQLiteRepository>();
            SimpleIoc.Default.Register<BaseThemeManager, TallabexThemeManager>();
            SimpleIoc.Default.Register<IXVITOServiceManager, XVITOServiceManager>();
            SimpleIoc.Default.Register<UserManager>();
            SimpleIoc.Default.Register<DynamicMenuItemManager>();

            // NavigationService matches keys in any case, and a later Configure for the same key
            // replaces the earlier type.
            Navigator.Configure(ViewModelLocator.PortalKey, typeof(PortalViewModel));
            Navigator.Configure(ViewModelLocator.ChangeLoginKey, typeof(Is3WebBrowserViewModel));
            Navigator.Configure(ViewModelLocator.MainMenuForGuestKey, typeof(MainMenuForGuestViewModel));
            Navigator.Configure(ViewModelLocator.MainMenuForMemberKey, typeof(MainMenuForMemberViewModel));
            Navigator.Configure(ViewModelLocator.ForgotPasswordKey, typeof(ForgotPasswordViewModel));
            Navigator.Configure(ViewModelLocator.BecomeAMemberKey, typeof(BecomeAMemberViewModel));
            Navigator.Configure(ViewModelLocator.ActivateMembershipKey, typeof(ActivateCardViewModel));
            Navigator.Configure(ViewModelLocator.LoginKey, typeof(LoginViewModel));
            Navigator.Configure(ViewModelLocator.LogoutKey, typeof(IS3LogoutViewModel));
            Navigator.Configure(ViewModelLocator.ProductListKey, typeof(ProductListViewModel));
            Navigator.Configure(ViewModelLocator.ContactKey, typeof(ContactViewModel));
            Navigator.Configure(ViewModelLocator.FindHomeKey, typeof(NewFindHomeViewModel));
            Navigator.Configure(ViewModelLocator.BonusKey, typeof(BonusViewModel));
            Navigator.Configure(ViewModelLocator.OfferCampaignKey, typeof(OfferCampaignViewModel));
            Navigator.Configure(ViewModelLocator.ProductDetailsKey, typeof(ProductDetailsViewModel));
            Navigator.Configure(ViewModelLocator.MembershipCardKey, typeof(MembershipCardViewModel));
            Navigator.Configure(ViewModelLocator.MyPageKey, typeof(MyPageViewModel));
            Navigator.Configure(ViewModelLocator.StoreListKey, typeof(StoreListViewModel));
            Navigator.Configure(ViewModelLocator.StoreDetailKey, typeof(StoreDetailViewModel));
            Navigator.Configure(ViewModelLocator.CreditCardKey, typeof(CreditCardViewModel));
            Navigator.Configure(ViewModelLocator.ExternalLinkKey, typeof(ExternalLinkViewModel));
            // Both link keys open ExternalLinkViewModel; Screens sets its WebUrl from the string
            // passed as the navigation parameter.
            Navigator.Configure(ViewModelLocator.StoreboxExternalLinkKey, typeof(ExternalLinkViewModel));
            Navigator.Configure(ViewModelLocator.StoreProductsKey, typeof(StoreProductsViewModel));
            Navigator.Configure(ViewModelLocator.StoreMapKey, typeof(StoreMapViewModel));
            Navigator.Configure(ViewModelLocator.StoresByProductMapKey, typeof(StoresByProductViewModel));
            Navigator.Configure(ViewModelLocator.BonusTransactionKey, typeof(BonusTransactionsViewModel));
            Navigator.Configure(ViewModelLocator.ActivateCardBankAccountKey, typeof(ActivateCardBankAccountViewModel));
            Navigator.Configure(ViewModelLocator.ActivateCardAdditionInfoKey, typeof(ActivateCardAdditionInfoViewModel));
            Navigator.Configure(ViewModelLocator.ChainListKey, typeof(ChainListViewModel));
            Navigator.Configure(ViewModelLocator.CategoryListKey, typeof(CategoryListViewModel));
            Navigator.Configure(ViewModelLocator.RingKey, typeof(RingViewModel));
            Navigator.Configure(ViewModelLocator.ToolsKey, typeof(ToolsViewModel));
            // ChainMapKey and StoreMapKey map to the same type; ChainDetailsViewModel passes its
            // own StoreMapViewModel as the parameter, and NavigationService uses that instance
            // instead of resolving a new one.
            Navigator.Configure(ViewModelLocator.ChainMapKey, typeof(StoreMapViewModel));
            Navigator.Configure(ViewModelLocator.ChainDetailKey, typeof(ChainDetailsViewModel));
            Navigator.Configure(ViewModelLocator.ValidatePasswordKey, typeof(ValidatePasswordViewModel));
            Navigator.Configure(ViewModelLocator.ActivateCardReadOnlyKey, typeof(ActivateCardReadOnlyViewModel));
            Navigator.Configure(ViewModelLocator.LocationPickerKey, typeof(LocationPickerViewModel));
            Navigator.Configure(ViewModelLocator.SplashKey, typeof(SplashViewModel));
            Navigator.Configure(ViewModelLocator.MemberBenefitsKey, typeof(BenefitsTabViewModel));
            Navigator.Configure(ViewModelLocator.SearchBenefits, typeof(SearchBenefitsViewModel));

            // Screens subscribes to PageChanged in its constructor, so only pages opened after
            // this line have ApplyDefaultValue run for them.
            Screens = new Screens(Navigator);
            // DeviceId and Model both take the machine name; RegistrationId is the GUID
            // PushService made, fixed for this app object's life.
            DeviceInfo = new DeviceInfo
            {
                DeviceId = Environment.MachineName,
                OS = StringConstants.OS,
                Version = Environment.OSVersion.VersionString,
                Model = Environment.MachineName,
                RegistrationId = Push.RegistrationId
            };
            // Runs on a pool thread and is not awaited, so InitContainer returns before the server
            // call ends, and an exception there stays in the discarded task.
            Task.Run(() => new PushManager().CallRegisterService(DeviceInfo.RegistrationId, DeviceInfo.DeviceId));
        }

        public override void RegisterSQLDataStorage()
        {
            // CreateDirectory does nothing when the folder already exists; the folder must exist
            // before SQLite creates its file in it.
            Directory.CreateDirectory(DataFolder);
            // The factory opens the connection only when ISQLite is first resolved, not at
            // registration.
            SimpleIoc.Default.Register<ISQLite>(() => new SQLiteDroid(Path.Combine(DataFolder, "GarvaVia.db3")));
        }

        protected override CultureInfo GetCurrentCultureInfo()
        {
            // Always Norwegian Bokmål, whatever culture the machine has.
            return new CultureInfo("nb-NO");
        }
    }
}
