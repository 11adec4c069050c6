/*
 * Wraps a Campaign model and turns its Link string into app navigation. SelectCampaignCommand
 * passes the model and a navigator from the service locator to the static CampaignNavigation,
 * which other code can also call without a view model. The link is checked in order. An empty link
 * does nothing, and a link containing "http" opens as an external link. Otherwise a numeric id and
 * a page name are pulled out with regular expressions. Store and chain pages load their entity,
 * local data first and then remote, before navigating; other pages get no argument, a false flag
 * or a product parameter.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using GarvaVia.Helpers;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;

namespace GarvaVia
{
    public class CampaignViewModel : BaseViewModel<Campaign>
    {
        #region Members

        private RelayCommand _selectCampaignCommand;
        public bool IsImageLoad;

        protected IBBLNavigationService Navigator
        {
            // Resolved from the service locator on every read rather than kept in a field.
            get { return ServiceLocator.Current.GetInstance<IBBLNavigationService>(); }
        }

        #endregion

        #region Constructor

        public CampaignViewModel(Campaign model) : base(model)
        {

        }

        #endregion

        #region Commands
        #region Select Campaign

        public RelayCommand SelectCampaignCommand
        {
            get { return DoCommand(ref _selectCampaignCommand, async () => await CampaignNavigation(this.Model, this.Navigator)); }
        }

        public static async Task CampaignNavigation(Campaign campaign, IBBLNavigationService navigator)
        {
            if (string.IsNullOrEmpty(campaign.Link)) // Normal Campaign
                return;
            if (campaign.Link.Contains("http"))
            {
                navigator.NavigateTo("ExternalLink", campaign.Link); // open in webView
                return;
            }

            // Takes the first run of digits anywhere in the link, so for "page=storedetail&id=42"
            // the id is "42"; a link with no digits gives an empty id.
            Match numericMatch = new Regex(@"\d+").Match(campaign.Link);
            string id = numericMatch.Success ? numericMatch.Value : string.Empty;

            // The page name is the first run of word characters between "=" and "&", so the same
            // example link gives "storedetail"; no match gives an empty name.
            var stringMatch = new Regex(@"=\w+&").Match(campaign.Link);
            string pageName = stringMatch.Success
                ? stringMatch.Value.Replace("=", String.Empty).Replace("&", String.Empty)
                : string.Empty;

            // If the navigator has no key for the page name, the routine returns without
            // navigating.
            if (!navigator.ContainsKey(pageName))
                return;
            int navigateId = 0;
		    // Page names are compared with lower-case literals, so the link must carry the
		    // lower-case form. The id must also parse as an int, or control falls through to the
		    // final else branch.
		    if (pageName == ("StoreDetail".ToLower()) && int.TryParse(id, out navigateId))
		    {
		        var manager = new StoreManager();
		        var store = manager.GetStoreFromLocal(navigateId);
                if (store == null)
                    store = await manager.GetStore(navigateId);
		        if (store != null)
		        {
		            // The chain is looked up only in local data; if it is missing, nothing opens
		            // even though the store was found.
		            var chain = manager.GetChainFromLocal(store.ChainId);
		            if (chain != null)
		            {
		                var vm = new StoreDetailViewModel(store) { Chain = chain };
                        navigator.NavigateTo("StoreDetail", vm);
		            }
		        }
		    }
		    else if (pageName == ("ChainDetail".ToLower()) && int.TryParse(id, out navigateId))
		    {
		        var manager = new StoreManager();
		        var chain = manager.GetChainFromLocal(navigateId);
                if (chain == null)
                    chain = await manager.GetChain(navigateId);
		        if (chain != null)
		        {
		            var vm = new ChainDetailsViewModel(chain);
                    // The chain's stores come only from cached data, with no remote call.
                    var localStores = manager.GetChainStoresFromCached(chain.ChainId);
		            vm.Stores =
		                new OptimizedObservableCollection<StoreViewModel>(
		                    localStores.Select(i => new StoreViewModel(i)));
                    navigator.NavigateTo("ChainDetail", vm);
		        }
		    }
            else
            {
                if (string.IsNullOrEmpty(id))
                {
                    // Unregistered users get no navigation for pages without an id.
                    if (App.Instance.IsRegistered)
                    {
                        // This condition is true for every page name except "mypage", which is the
                        // only name given a false argument.
                        if (pageName != ("MyPage".ToLower()) && pageName != "Bonus".ToLower() || pageName == "Bonus".ToLower())
                        {
                            navigator.NavigateTo(pageName);
                        }
                        else if (pageName == ("MyPage".ToLower()))
                        {
                            navigator.NavigateTo(pageName, false);
                        }
                    }
                }
                else
                {
                    // Any other page with a non-empty id gets that id as a product parameter that
                    // shows a single product.
                    var productDetailsParam = new ProductDetailParam()
                    {
                        ProductId = id,
                        ShowOnlyOneProduct = true
                    };
                    navigator.NavigateTo(pageName, productDetailsParam);
                }
            }
        }

        #endregion

        #endregion
    }
}
