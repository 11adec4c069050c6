/*
 * Supplies app-wide text values such as the company name, currency symbol, company id and web
 * addresses. Each property asks the theme manager held by the service locator. It uses its literal
 * default when no locator is set up or when the theme returns null. Example: before a locator
 * provider is set, CurrencySymbol gives "Kr." and CompanyId gives "43".
 */
using CommonServiceLocator;
using GarvaVia.ThemeManager;

namespace GarvaVia
{
	public static class StringConstants
	{
		/// <summary>
		/// Returns null before a locator provider is set, which sends every property to its
		/// default.
		/// </summary>
		static BaseThemeManager Themes
		{
			get
			{
				if (!ServiceLocator.IsLocationProviderSet)
				{
					return null;
				}
                return ServiceLocator.Current.GetInstance<BaseThemeManager>();
			}
		}

        public static string CurrencySymbol
        {
            get
            {
                return Themes?.CurrencySymbol ?? "Kr.";
            }
        }

		public static string CompanyName
		{
			get
			{
				return Themes?.CompanyName ?? "Demo Housing";
			}
		}
		public static string CompanyId
		{
			get
			{
				return Themes?.CompanyId ?? "43";
			}
		}
		public static string PortalUrl
		{
			get
			{
				return Themes?.PortalUrl ?? "https://portal.coop-housing.example/Account/Logon";
			}
		}
		public static string BecomeAMemberUrl
		{
			get
			{
				return Themes?.BecomeAMemberUrl ?? "http://www.coop-housing.example/Fordeg/Medlemskap/Blimedlem/tabid/114/Default.aspx";
			}
		}
		public static string FindAHomeUrl
		{
			get
			{
				return Themes?.FindAHomeUrl ?? "http://www.coop-housing.example/For-deg/Boligmarkedet/Nye-boliger";
			}
		}
        public static string HelpUrl
        {
            get
            {
                return Themes?.HelpUrl ?? "http://www.benefitcard.example/member/kontakt";
            }
        }
        public static string OS
        {
            get
            {
                // Follows the same fallback rule; with no theme the platform name defaults to
                // "Android".
                return Themes?.OS ?? "Android";
            }
        }

	}
}
