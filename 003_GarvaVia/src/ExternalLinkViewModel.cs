using GarvaVia.Navigator;
using GarvaVia.ViewModel;

namespace GarvaVia
{
    /// <summary>
    /// Web page for a link: the same page as Is3WebBrowserViewModel (WebUrl, TextHeader,
    /// BackCommand). The page sets WebUrl to the URL it was opened with (the navigation parameter
    /// of "ExternalLink" and "StoreboxExternalLink").
    /// </summary>
    public class ExternalLinkViewModel : Is3WebBrowserViewModel
    {
        public ExternalLinkViewModel(IBBLNavigationService navigator) : base(navigator)
        {
        }
    }
}
