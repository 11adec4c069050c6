/*
 * Default branding, links, colors and identifiers for the app; every member is virtual, so a
 * concrete theme can override any of them.
 */
namespace GarvaVia.ThemeManager
{
    public abstract class BaseThemeManager
    {
        public virtual string CurrencySymbol { get { return "Kr. "; } }
        public virtual string CompanyName { get { return "Sample Housing"; } }
        public virtual string PortalEmailURL { get { return "UserName"; } }
        public virtual string CompanyId { get { return "43"; } }
        public virtual string PortalUrl { get { return "https://portal.samplehousing.example/Account/Logon"; } }
        public virtual string BecomeAMemberUrl { get { return "http://www.samplehousing.example/Fordeg/Medlemskap/Blimedlem/tabid/114/Default.aspx"; } }
        /// <summary>
        /// Empty by default, like ClientiD and PortalButtonText.
        /// </summary>
        public virtual string FindAHomeUrl { get { return ""; } }
        public virtual string HelpUrl { get { return "http://www.benefitcard.example/kontakt"; } }

        public virtual string OS { get { return "iOS"; } }
        public virtual string MainColor { get { return "#bf0418"; } }
        public virtual string TextColor { get { return "ffffff"; } }
        public virtual string LogoUrl { get { return "http://dmc-stage.example/img/icon_app@2x.png"; } }
        public virtual string LogoHeaderUrl { get { return "http://dmc-stage.example/img/logo_white_BATE.png"; } }
        public virtual string HOCKEYAPP_APPID { get { return "YOUR_HOCKEYAPP_APP_ID"; } }
        public virtual string GOOGLE_PUSHID { get { return "YOUR_GOOGLE_PUSH_API_KEY"; } }
        /// <summary>
        /// Returns a new empty Company on every read, so two reads never give the same instance.
        /// </summary>
        public virtual Company DefaultCompany { get { return new Company(); } }
        public virtual string ClientiD { get { return ""; } }
        /// <summary>
        /// Get-only auto-property with no initializer, so it is null unless a subclass overrides
        /// it.
        /// </summary>
        public virtual string PackageName { get; }
        public virtual string PortalButtonText { get { return string.Empty; } }

    }
}
