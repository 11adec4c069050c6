/*
 * Provides the app's navigation keys and bindable accessors for view models held in an MvvmLight
 * SimpleIoc container. The static constructor registers the view model types, plus
 * CreditCardManager, once per process before the class is first used. Registration builds nothing;
 * each type is created when it is first requested. Most properties then ask ServiceLocator.Current
 * for their type, while MyPage asks SimpleIoc.Default directly. Because SimpleIoc returns the
 * instance it already made for a type when no key is given, state kept on a view model outlives a
 * single screen.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using GarvaVia.Helpers;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;
using Keen.Core;
using GarvaVia.ThemeManager;
using GarvaVia.Resources;
using GarvaVia.DAL;

namespace GarvaVia.ViewModel
{
	public class ViewModelLocator
	{
        /// <summary>
        /// Callers pass these values to the navigator; StaticMainMenuViewModel does this with
        /// FindHomeKey, ContactKey, ExternalLinkKey and MemberBenefitsKey. Changing a value changes
        /// what every such caller sends.
        /// </summary>
        public const string PortalKey = "Portal";
		public const string ChangeLoginKey = "ChangeLogin";
        public const string MainMenuForGuestKey = "MainMenuForGuest";
        public const string MainMenuForMemberKey = "MainMenuForMember";
        public const string ForgotPasswordKey = "ForgotPassword";
        public const string BecomeAMemberKey = "BecomeAMember";
        public const string ActivateMembershipKey = "ActivateMembership";
        public const string LoginKey = "Login";
        public const string LogoutKey = "Logout";
        public const string ProductListKey = "ProductList";
		public const string ContactKey = "Contact";
        public const string FindHomeKey = "FindHome";
        public const string BonusKey = "Bonus";
        public const string OfferCampaignKey = "OfferCampaign";
        public const string ProductDetailsKey = "ProductDetail";
        public const string MembershipCardKey = "MembershipCard";
        public const string MyPageKey = "MyPage";
        public const string StoreListKey = "StoreList";
        public const string StoreDetailKey = "StoreDetail";
        public const string CreditCardKey = "CreditCard";
        public const string ExternalLinkKey = "ExternalLink";
        public const string StoreboxExternalLinkKey = "StoreboxExternalLink";
        public const string StoreProductsKey = "StoreProducts";
        public const string StoreMapKey = "StoreMap";
        public const string StoresByProductMapKey = "StoresByProduct";
        public const string BonusTransactionKey = "BonusTransaction";
        public const string ActivateCardBankAccountKey = "ActivateCardBankAccount";
        public const string ActivateCardAdditionInfoKey = "ActivateCardAdditionInfo";
        public const string ChainListKey = "ChainList";
        public const string CategoryListKey = "CategoryList";
        public const string RingKey = "Ring";
        public const string ToolsKey = "Tools";
        public const string ChainMapKey = "ChainMap";
        public const string ChainDetailKey = "ChainDetail";
        /// <summary>
        /// Names and values follow no single pattern. This value ends in "Key", as
        /// MemberBenefitsKey's does, while SearchBenefits has no Key suffix in its name.
        /// </summary>
        public const string ValidatePasswordKey = "ValidatePasswordKey";
        public const string ActivateCardReadOnlyKey = "ActivateCardReadOnly";
        public const string LocationPickerKey = "LocationPicker";
        public const string SplashKey = "Splash";
        public const string MemberBenefitsKey = "MemberBenefitsKey";
        public const string SearchBenefits = "SearchBenefits";

        /// <summary>
        /// Static and mutable, so one value is shared app-wide, and it starts empty. Unlike the
        /// const keys, reading or writing it triggers the static constructor.
        /// </summary>
        public static string NavigateAfterLoggedIn = string.Empty;

		/// <summary>
		/// Each read goes to the container. When ServiceLocator.Current is backed by
		/// SimpleIoc.Default, the first read creates the instance and later reads return that same
		/// one.
		/// </summary>
		public LoginViewModel Login
		{
			get
			{
                return ServiceLocator.Current.GetInstance<LoginViewModel>();
			}
		}
        /// <summary>
        /// Resolves only the type registered as MainMenuForGuestViewModel. StaticMainMenuViewModel
        /// is not registered below, so it cannot be obtained here.
        /// </summary>
        public MainMenuForGuestViewModel MainMenuForGuest
		{
			get
			{
                return ServiceLocator.Current.GetInstance<MainMenuForGuestViewModel>();
			}
		}

        public StoreDetailViewModel StoreDetail
        {
            get
            {
                return ServiceLocator.Current.GetInstance<StoreDetailViewModel>();
            }
        }

        public MainMenuForMemberViewModel MainMenuForMember
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainMenuForMemberViewModel>();
            }
        }

        public OfferCampaignViewModel OfferCampaign
        {
            get
            {
                return ServiceLocator.Current.GetInstance<OfferCampaignViewModel>();
            }
        }

        public ProductDetailsViewModel ProductDetails
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ProductDetailsViewModel>();
            }
        }

		public ProductListViewModel ProductList
		{
			get
			{
                return ServiceLocator.Current.GetInstance<ProductListViewModel>();
			}
		}

        /// <summary>
        /// The property is named CategoriesList but returns CategoryListViewModel, so bindings must
        /// use the property name.
        /// </summary>
        public CategoryListViewModel CategoriesList
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CategoryListViewModel>();
            }
        }

        /// <summary>
        /// Bypasses ServiceLocator.Current and reads SimpleIoc.Default directly. It shares an
        /// instance with the other properties only when the locator's provider is that same
        /// container.
        /// </summary>
        public MyPageViewModel MyPage
        {
            get
            {
                return SimpleIoc.Default.GetInstance<MyPageViewModel>();
            }
        }

        public StoreListViewModel StoreList
        {
            get
            {
                return ServiceLocator.Current.GetInstance<StoreListViewModel>();
            }
        }

        public MembershipCardViewModel MembershipCard
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MembershipCardViewModel>();
            }
        }

        public ExternalLinkViewModel ExternalLink 
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ExternalLinkViewModel>();
            }
        }

        public CreditCardViewModel CreditCard
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CreditCardViewModel>();
            }
        }

        public StoreProductsViewModel StoreProducts
        {
            get
            {
                return ServiceLocator.Current.GetInstance<StoreProductsViewModel>();
            }
        }

        public StoreMapViewModel StoreMap
        {
            get
            {
                return ServiceLocator.Current.GetInstance<StoreMapViewModel>();
            }
        }

        /// <summary>
        /// Resolves the same registered instance each time, so values entered on one activation
        /// step are still on the object when a view binds to it again.
        /// </summary>
        public ActivateCardBankAccountViewModel ActivateCardBankAccount
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ActivateCardBankAccountViewModel>();
            }
        }

        public ActivateCardAdditionInfoViewModel ActivateCardAdditionInfo
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ActivateCardAdditionInfoViewModel>();
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or NavigateAfterLoggedIn is touched;
        /// reading a const key does not run it. If a registration throws here, the type fails with
        /// TypeInitializationException for the rest of the process.
        /// </summary>
        static ViewModelLocator()
		{
            // Register<T>() only records the type. On the first GetInstance, SimpleIoc picks a
            // constructor and resolves its parameters from the same container. Parameter types,
            // such as the IBBLNavigationService that ValidatePasswordViewModel takes, must
            // therefore be registered there too.
            SimpleIoc.Default.Register<CreditCardManager>();
            SimpleIoc.Default.Register<IS3LoginViewModel>();
            SimpleIoc.Default.Register<IS3LogoutViewModel>();
            SimpleIoc.Default.Register<LoginViewModel>();
            SimpleIoc.Default.Register<Is3WebBrowserViewModel>();

            // Not every registered type has a property in this class. The others can still be
            // resolved by type from the container.
            SimpleIoc.Default.Register<MainMenuForGuestViewModel>();
            SimpleIoc.Default.Register<MainMenuForMemberViewModel>();
            SimpleIoc.Default.Register<BecomeAMemberViewModel>();
            SimpleIoc.Default.Register<ActivateCardViewModel>();
            SimpleIoc.Default.Register<FindAHomeViewModel>();
            SimpleIoc.Default.Register<ForgotPasswordViewModel>();
            SimpleIoc.Default.Register<PortalViewModel>();
            SimpleIoc.Default.Register<ContactViewModel>();
            SimpleIoc.Default.Register<BonusViewModel>();
            SimpleIoc.Default.Register<OfferCampaignViewModel>();
            SimpleIoc.Default.Register<ProductDetailsViewModel>();
            SimpleIoc.Default.Register<ProductListViewModel>();
            SimpleIoc.Default.Register<ChainListViewModel>();
            SimpleIoc.Default.Register<BenefitsTabViewModel>();
            SimpleIoc.Default.Register<ChainListWithoutLocationPickerViewModel>();
            SimpleIoc.Default.Register<CategoryListViewModel>();
            SimpleIoc.Default.Register<CategoryListViewModelWithoutLocationPicker>();
            SimpleIoc.Default.Register<MembershipCardViewModel>();
            SimpleIoc.Default.Register<MyPageViewModel>();
            SimpleIoc.Default.Register<StoreListViewModel>();
            SimpleIoc.Default.Register<StoreDetailViewModel>();
            SimpleIoc.Default.Register<CreditCardViewModel>();
            SimpleIoc.Default.Register<NewCreditCardViewModel>();
            SimpleIoc.Default.Register<ExternalLinkViewModel>();
            SimpleIoc.Default.Register<StoreProductsViewModel>();
            SimpleIoc.Default.Register<StoreMapViewModel>();
            SimpleIoc.Default.Register<BonusTransactionsViewModel>();
            SimpleIoc.Default.Register<ActivateCardAdditionInfoViewModel>();
            SimpleIoc.Default.Register<ActivateCardBankAccountViewModel>();
            SimpleIoc.Default.Register<ToolsViewModel>();
            SimpleIoc.Default.Register<NewFindHomeViewModel>();
            SimpleIoc.Default.Register<RingViewModel>();
            SimpleIoc.Default.Register<MainActivityViewModel>();
            // This view model is built once with the container's navigator and then reused, so
            // Password and error text typed earlier remain until something resets them.
            SimpleIoc.Default.Register<ValidatePasswordViewModel>();
            SimpleIoc.Default.Register<LocationPickerViewModel>();
            SimpleIoc.Default.Register<NewMyPageViewModel>();
            SimpleIoc.Default.Register<NewActivateCardAdditionInfoViewModel>();
            SimpleIoc.Default.Register<SplashViewModel>();
            SimpleIoc.Default.Register<SearchBenefitsViewModel>();
		}
	}
}
