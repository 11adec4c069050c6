/*
 * View models for a member's saved payment cards, fetched by membership card number. The page view
 * model loads the list while the loading indicator is shown and replaces CardList on each fetch,
 * so bindings are notified. After a successful delete it reloads the list from the server. Item
 * view models wrap one card and forward deletion to their parent, so the refresh happens in one
 * place.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Model;
using GarvaVia.Navigator;

namespace GarvaVia.ViewModel
{
    public class NewCreditCardViewModel : BaseViewModel
    {
        #region Commands
        RelayCommand<string> _openInAppBrowser;
        public RelayCommand<string> OpenInAppBrowserCommand
        {
            get
            {
                // A null or empty url is ignored; any other url opens on the external link page.
                return DoCommand(ref _openInAppBrowser, (url) =>
                {
                    if (!string.IsNullOrEmpty(url))
                    {
                        Navigator.NavigateTo("StoreboxExternalLink", url);
                    }
                });
            }
        }
        #endregion


        List<StoreboxCreditCard> _cardList;
        public List<StoreboxCreditCard> CardList
        {
            get
            {
                return _cardList;
            }
            set
            {
                Set(() => CardList, ref _cardList, value);
            }
        }

        /// <summary>
        /// Resolved from the service locator on each access rather than stored.
        /// </summary>
        public CreditCardManager CreditCardManager
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CreditCardManager>();
            }
        }

        public NewCreditCardViewModel(IBBLNavigationService navigator, ILoadingService loadingService)
        {
            _navigator = navigator;
            _loading = loadingService;

            // Starts as an empty list so bindings have a list before the first fetch.
            _cardList = new List<StoreboxCreditCard>();
        }

        public async Task GetCreditCards()
        {
            _loading.Show();

            var user = BaseApp<User>.Instance.User;
            string membershipCardNumber = user.MemberShipCardNumber;

            var response = await CreditCardManager.GetStoreboxCreditCards(membershipCardNumber);

            // A failed request shows an empty list rather than keeping the previous cards.
            if (response.Success)
            {
                CardList = response.Data;
            }
            else
            {
                CardList = new List<StoreboxCreditCard>();
            }

            _loading.Hide();
        }

        public async Task DeleteCreditCards(StoreboxCreditCard card)
        {
            // A null card or one without an ExternalCardId does nothing, not even showing the
            // loading indicator.
            if (card != null && !string.IsNullOrEmpty(card.ExternalCardId))
            {
                _loading.Show();

                var deleteResponse = await CreditCardManager.DeleteStoreboxCreditCard(card);
                if (deleteResponse.Success)
                {
                    // The reload shows and hides the indicator itself, so it is already hidden
                    // before the Hide below runs.
                    await GetCreditCards();
                }

                _loading.Hide();
            }
        }
    }

    public class NewCreditCardItemViewModel : BaseViewModel<StoreboxCreditCard>
    {
        public NewCreditCardViewModel ParentViewModel { get; set; }

        public NewCreditCardItemViewModel()
        {
            Initialize();
        }

        public NewCreditCardItemViewModel(StoreboxCreditCard model) : base(model)
        {
            Initialize();
        }

        public NewCreditCardItemViewModel(StoreboxCreditCard model, NewCreditCardViewModel parent)
            : base(model)
        {
            this.ParentViewModel = parent;
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Does nothing without a parent or a card; of the constructors, only the one taking a
        /// parent sets ParentViewModel.
        /// </summary>
        public async Task DeleteCreditCards()
        {
            if (ParentViewModel != null && this.Model != null)
            {
                await ParentViewModel.DeleteCreditCards(this.Model);
            }
        }
    }
}
