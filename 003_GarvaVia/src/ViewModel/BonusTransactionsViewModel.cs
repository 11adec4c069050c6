using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.Helpers;
using GarvaVia.Navigator;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// The paged bonus transaction list behind BonusViewModel.BonusTransactionCommand: 10 rows a
    /// page, the next page on LoadMoreCommand. ShowMore tells whether the server holds more rows.
    /// </summary>
    public class BonusTransactionsViewModel : BaseViewModel<OptimizedObservableCollection<BonusTransactionViewModel>>
    {
        private int _page;
        /// <summary>
        /// Set when the list opens. A page holding a transaction dated after it is dropped by
        /// BonusManager, so rows added meanwhile do not shift the pages.
        /// </summary>
        private DateTime _currentTime;
        private bool _isLoading;

        bool _showMore;
        public bool ShowMore
        {
            get { return _showMore; }
            set { Set(() => ShowMore, ref _showMore, value); }
        }

        RelayCommand _loadMoreCommand;
        public RelayCommand LoadMoreCommand
        {
            get
            {
                return DoCommand(ref _loadMoreCommand, async () =>
                {
                    if (_isLoading)
                    {
                        return;
                    }
                    _isLoading = true;
                    _loading.Show();

                    BonusManager bonusManager = new BonusManager();
                    GetTransactionResponse response = await bonusManager.GetBonusTransactions(_page + 1, _currentTime);
                    _loading.Hide();
                    _isLoading = false;
                    if (IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }

                    List<BonusTransaction> transactions;
                    if (response.Success && response.Data != null)
                    {
                        _page++;
                        transactions = response.Data.Transactions ?? new List<BonusTransaction>();
                        Model.AddRange(transactions.Select(t => new BonusTransactionViewModel { Model = t }));
                        // A page with no rows ends the list even if the total says otherwise.
                        ShowMore = transactions.Count > 0 && Model.Count < response.Data.TotalRecord;
                    }
                    else if (_page == 0)
                    {
                        // The first page falls back to the rows cached by the last load.
                        transactions = bonusManager.GetBonusFromLocal();
                        Model.Reset(transactions.Select(t => new BonusTransactionViewModel { Model = t }));
                        ShowMore = false;
                    }
                });
            }
        }

        RelayCommand _backCommand;
        public RelayCommand BackCommand
        {
            get { return DoCommand(ref _backCommand, () => Navigator.GoBack()); }
        }

        public BonusTransactionsViewModel(IBBLNavigationService navigator, IDialogService dialogService, ILoadingService loading) : base(navigator, dialogService, loading) { }

        /// <summary>
        /// Starts over at page 1 each time the screen is set up.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            _page = 0;
            _currentTime = DateTime.Now;
            ShowMore = false;
            Model = new OptimizedObservableCollection<BonusTransactionViewModel>();
            LoadMoreCommand.Execute(null);
        }
    }
}
