using System;
using GarvaVia.ThemeManager;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// The TALLABEX brand: company id, Is3 client id and the company used until the server's copy
    /// is stored.
    /// </summary>
    public class TallabexThemeManager : BaseThemeManager
    {
        public override string CompanyName { get { return "TALLABEX"; } }
        public override string CompanyId { get { return "43"; } }
        public override string OS { get { return "Android"; } }
        public override string ClientiD { get { return "tallabex.android"; } }

        public override Company DefaultCompany
        {
            get
            {
                return new Company
                {
                    CompanyId = CompanyId,
                    Name = CompanyName,
                    IamUrl = new Uri(string.Format(ServiceConfig.CurrentServiceUrl, "")).GetLeftPart(UriPartial.Authority) + "/is3/core"
                };
            }
        }
    }
}
