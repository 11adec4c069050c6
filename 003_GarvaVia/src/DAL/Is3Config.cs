/*
 * Builds identity-server and app-callback URLs from host, path and scheme settings plus the
 * company's IXVITOId, and stores them in public static fields. The static constructor calls
 * SetUpUrls, and because static field initializers run before the constructor body, the host parts
 * are already set when it does.
 */
using CommonServiceLocator;
using GarvaVia.Model;
using System.Net.Http;
namespace GarvaVia.DAL
{
	public class Is3Config {

        public static string AUTHORITY = "id.partner.example";
        public static string ABSOLUTE_PATH = "/host/core";
        public static string SCHEME = "https";

        public static string PORTAL_AUTHORITY = "portal.partner.example";
        public static string PORTAL_ABSOLUTE_PATH = "/host/core";

		public static string CLIENT_ID = "<CLIENT_ID>";
		public static string CLIENT_SECRET = "<CLIENT_SECRET>";

        public static string AUTHORIZATION_ENDPOINT;

		public static string TOKEN_ENDPOINT;

		public static string USERINFO_ENDPOINT;

		public static string ROLES_ENDPOINT;

		public static string END_SESSION_ENDPOINT;

        public static string EDIT_PROFILE;
        public static string REDIRECT_URL;

        public static string REVOCATION_ENDPOINT;

        public static string INTROSPECTION_ENDPOINT;

        public static string CHECK_SESSION_IFRAME;

		private static UserManager UserManager
		{
			get
			{
				return ServiceLocator.Current.GetInstance<UserManager>();
			}
		}

        public static string LOGOUT_REDIRECT_URI;

        static Is3Config() 
        {
            SetUpUrls();           
        }

        /// <summary>
        /// Public so the URL fields can be rebuilt; changing AUTHORITY or the company later has no
        /// effect until this runs again.
        /// </summary>
        public static void SetUpUrls()
        {
            string IXVITOCode = GarvaVia.UserManager.Company.IXVITOId;
            AUTHORIZATION_ENDPOINT = string.Format("{2}://{0}{1}/connect/authorize", AUTHORITY, ABSOLUTE_PATH, SCHEME);
            TOKEN_ENDPOINT = string.Format("{2}://{0}{1}/connect/token", AUTHORITY, ABSOLUTE_PATH, SCHEME);
            USERINFO_ENDPOINT = string.Format("{2}://{0}{1}/connect/userinfo", AUTHORITY, ABSOLUTE_PATH, SCHEME);
            ROLES_ENDPOINT = string.Format("{2}://{0}{1}/connect/roles", AUTHORITY, ABSOLUTE_PATH, SCHEME);
            END_SESSION_ENDPOINT = string.Format("{2}://{0}{1}/connect/endsession", AUTHORITY, ABSOLUTE_PATH, SCHEME);

            REVOCATION_ENDPOINT = string.Format("{2}://{0}{1}/connect/revocation", AUTHORITY, ABSOLUTE_PATH, SCHEME);
            INTROSPECTION_ENDPOINT = string.Format("{2}://{0}{1}/connect/introspect", AUTHORITY, ABSOLUTE_PATH, SCHEME);
            CHECK_SESSION_IFRAME = string.Format("{2}://{0}{1}/connect/checksession", AUTHORITY, ABSOLUTE_PATH, SCHEME);
            LOGOUT_REDIRECT_URI = string.Format("is3://{1}.{0}/logout", AUTHORITY, IXVITOCode);
            REDIRECT_URL = string.Format("is3://{1}.{0}/callback", AUTHORITY, IXVITOCode);
            
            EDIT_PROFILE = string.Format("{1}://{0}/useradmin/Profile/Edit", AUTHORITY, SCHEME);
        }
    }
}
