using System;

namespace GarvaVia
{
    /// <summary>
    /// Read on every access, so GARVAVIA_SERVER_URL set at run time is taken. A string.Format
    /// pattern: {0} is the method's path.
    /// </summary>
    public static class ServiceConfig
    {
        public static string CurrentServiceUrl
        {
            get
            {
                return (Environment.GetEnvironmentVariable("GARVAVIA_SERVER_URL") ?? "http://127.0.0.1:5080") + "/api/{0}";
            }
        }
    }
}
