using System;
using System.Collections.Specialized;
using GarvaVia.DAL;
using GarvaVia.ViewModel;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// What the Android screens do with their view models: a page that comes on top runs
    /// ApplyDefaultValue (a main menu then loads its campaign slider, a link page takes its URL,
    /// my page loads the profile and bank accounts and binds each resident row (InitCommand), the
    /// credit-card page loads the accounts, the benefit search loads the chains, the
    /// card activation's bank-account page loads the cards and its additional-info page the profile
    /// (both take a return page key as parameter; the latter binds its resident rows too), the
    /// login change shows Is3's profile editor and runs the Action it was opened with when it closes,
    /// a category list loads the category it was opened with, a product page shows its product);
    /// a page that leaves the top sends its user behaviour (time of access, time on screen).
    /// A dialog covers its page without the page leaving.
    /// </summary>
    public class Screens
    {
        private BaseViewModel _page;
        private BaseViewModel _dialog;
        private DateTime _pageShownAt;
        private DateTime _dialogShownAt;
        private Action _onClose;

        public Screens(NavigationService navigator)
        {
            navigator.PageChanged += OnPageChanged;
        }

        private void OnPageChanged(object sender, PageChangedEventArgs e)
        {
            var viewModel = e.ViewModel as BaseViewModel;
            if (_dialog != null)
            {
                _dialog.SendUserBehavior(_dialogShownAt, DateTime.Now - _dialogShownAt);
                _dialog = null;
                if (viewModel == _page && !e.IsDialog)
                {
                    return;
                }
            }
            if (e.IsDialog)
            {
                _dialog = viewModel;
                _dialogShownAt = DateTime.Now;
                _dialog?.ApplyDefaultValue();
                return;
            }
            _page?.SendUserBehavior(_pageShownAt, DateTime.Now - _pageShownAt);
            _onClose?.Invoke();
            _onClose = null;
            _page = viewModel;
            _pageShownAt = DateTime.Now;
            if (_page is ExternalLinkViewModel link)
            {
                link.WebUrl = e.Parameter as string;
            }
            else if (_page is Is3WebBrowserViewModel browser)
            {
                browser.WebUrl = Is3Config.EDIT_PROFILE;
                _onClose = e.Parameter as Action;
            }
            _page?.ApplyDefaultValue();
            (_page as StaticMainMenuViewModel)?.LoadCampaignsCommand.Execute(null);
            (_page as DynamicMainMenuViewModel)?.LoadCampaignsCommand.Execute(null);
            (_page as CreditCardViewModel)?.InitCommand.Execute(null);
            (_page as SearchBenefitsViewModel)?.LoadData.Execute(null);
            if (_page is MyPageViewModel myPage)
            {
                myPage.ListAntalViewModel.CollectionChanged -= BindRows;
                myPage.ListAntalViewModel.CollectionChanged += BindRows;
                myPage.GetUserProfileCommand.Execute(null);
                myPage.LoadCreditCard();
            }
            if (_page is ActivateCardBankAccountViewModel bankAccounts)
            {
                bankAccounts.ReturnPageKey = e.Parameter as string ?? string.Empty;
                bankAccounts.LoadCardFromServer();
            }
            if (_page is ActivateCardAdditionInfoViewModel additionInfo)
            {
                additionInfo.ReturnPageKey = e.Parameter as string ?? string.Empty;
                additionInfo.ListBirthYearResidentModel.CollectionChanged -= BindRows;
                additionInfo.ListBirthYearResidentModel.CollectionChanged += BindRows;
                additionInfo.ApplyUserValue();
            }
            if (_page is CategoryListViewModel categories && e.Parameter is string categoryId)
            {
                categories.LoadCategories(categoryId);
            }
            if (_page is ProductDetailsViewModel products)
            {
                ShowProduct(products, e.Parameter as ProductDetailParam);
            }
        }

        /// <summary>
        /// The product page loads the one product a link names by its id, then shows the product at
        /// CurrentProductIndex as CurrentProduct.
        /// </summary>
        private async void ShowProduct(ProductDetailsViewModel products, ProductDetailParam link)
        {
            if (link != null)
            {
                products.CurrentProductIndex = 0;
                await products.LoadProduct(link.ProductId);
            }
            if (products.CurrentProductIndex < products.Model.Count)
            {
                products.CurrentProduct = products.Model[products.CurrentProductIndex].Model;
            }
        }

        private void BindRows(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (ResidentBirthDateViewModel row in e.NewItems ?? new ResidentBirthDateViewModel[0])
            {
                row.InitCommand.Execute(null);
            }
        }
    }
}
