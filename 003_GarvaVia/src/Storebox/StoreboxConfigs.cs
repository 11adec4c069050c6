/*
 * Fixed Storebox settings, plus a card API address read at run time.
 */
namespace GarvaVia.Storebox
{
    public static class StoreboxConfigs
    {
        public const string AcceptUrl = "accept://storebox";
        public const string CallbackUrl = "callback://storebox";
        public const string Provider = "YOUR_STOREBOX_PROVIDER";
        public const string Password = "YOUR_STOREBOX_PASSWORD";
        public const string APIKey = "YOUR_STOREBOX_API_KEY";
        public const string LangUrl = "https://dvxzffypdb7t6.cloudfront.net/lang/lang.json";

        /// <summary>
        /// Read from the GARVAVIA_STOREBOX_URL environment variable on each access, with a local
        /// loopback address when the variable is unset.
        /// </summary>
        public static string CardAPIServer
        {
            get
            {
                return System.Environment.GetEnvironmentVariable("GARVAVIA_STOREBOX_URL") ?? "http://127.0.0.1:5080/storebox";
            }
        }
    }
}
