/*
 * Lists chains and filters them by text. LoadData fetches chains from the server, falls back to
 * local storage, and keeps the full list in sourceList. SearchCommand rebuilds CurrentList from
 * that full list, so each search starts from everything. ShowChainDetailCommand opens a chain from
 * the list currently shown, together with its cached stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaVia.ViewModel;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using GarvaVia.Helpers;
using GarvaVia.DAL;

namespace GarvaVia
{
    public class SearchBenefitsViewModel : BaseViewModel
    {
        /// <summary>
        /// Filtered list bound to the view; sourceList keeps the unfiltered load.
        /// </summary>
        List<ChainViewModel> _currentList;
        List<ChainViewModel> sourceList = new List<ChainViewModel>();

        public List<ChainViewModel> CurrentList
        {
            // Created empty on first read, so a read before LoadData returns an empty list.
            get { return _currentList ?? (_currentList = new List<ChainViewModel>()); }
            set { Set(() => CurrentList, ref _currentList, value); }
        }

        public SearchBenefitsViewModel()
        {
            _storeManager = new StoreManager();
            _navigator = ServiceLocator.Current.GetInstance<GarvaVia.Navigator.IBBLNavigationService>();
        }

        #region Commands

        RelayCommand _backCommand;
        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () =>
                {
                    ServiceLocator.Current.GetInstance<GarvaVia.Navigator.IBBLNavigationService>().GoBack();
                });
            }
        }

        RelayCommand _loadData;

        #region StoreManager

        StoreManager _storeManager;

        #endregion
        public RelayCommand LoadData
        {
            get
            {
                return DoCommand(ref _loadData, async () =>
                {

                    // A failed server call falls back to the locally stored chains.
                    GetChainsResponse response = await _storeManager.GetAllChains("");
                    List<Chain> list = new List<Chain>();
                    if (response.Success)
                    {
                        list = response.Data;
                    }
                    else
                    {

                        list = _storeManager.GetChainsFromLocal("");
                    }
                    List<ChainViewModel> chainVMs = new List<ChainViewModel>();
                    if (list != null && list.Count > 0)
                    {
                        ChainViewModel vm = null;
                        foreach (var item in list)
                        {
                            vm = new ChainViewModel(item);
                            chainVMs.Add(vm);
                        }
                    }


                    // After a load, both fields point to the same list instance until the first
                    // search with text.
                    sourceList = chainVMs;
                    CurrentList = sourceList;

                });


            }
        }



        RelayCommand<string> _searchCommand;
        public RelayCommand<string> SearchCommand
        {
            get
            {
                return DoCommand(ref _searchCommand, searchText =>
                {
                    // Search always filters sourceList, not the current results, so deleting
                    // characters widens the result again.
                    CurrentList = PerformSearch(sourceList, searchText);
                });
            }
        }



        RelayCommand<int> _showChainDetailCommand;
        public RelayCommand<int> ShowChainDetailCommand
        {
            get
            {
                return DoCommand(ref _showChainDetailCommand, chainIndex =>
                {

                    StoreManager storeManager = new StoreManager();

                    // chainIndex points into CurrentList, so after a search it refers to a
                    // position in the filtered results.
                    int chainId = CurrentList[chainIndex].Model.ChainId;
                    // Only cached stores are used here; the server is not asked.
                    List<Store> stores = storeManager.GetChainStoresFromCached(chainId);

                    ChainDetailsViewModel chainDetail = new ChainDetailsViewModel(CurrentList[chainIndex].Model);
                    chainDetail.Stores = new Helpers.OptimizedObservableCollection<StoreViewModel>(stores.Select(i => new StoreViewModel(i)));
                    Navigator.NavigateTo("ChainDetail", chainDetail);

                });
            }
        }

        #endregion

        #region Helper methods

        private List<ChainViewModel> PerformSearch(List<ChainViewModel> data, string searchText)
        {
            // Null or empty text returns the full list instance itself.
            if (string.IsNullOrEmpty(searchText))
                return data;
            searchText = searchText.ToLower();
            // Case-insensitive substring match on the chain's ToString text: "Coop" is lowered to
            // "coop" and matches any chain text containing it in any case.
            return data.Where(x => x.Model.ToString().ToLower().Contains(searchText)).ToList();
        }
        #endregion
    }
}
