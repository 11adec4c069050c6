/*
 * Keeps chains and stores from the backend in the local repository and in a static in-memory list,
 * and answers lookups from whichever one has data. Server methods run ServiceManager calls on
 * worker threads and, on success, replace the matching local rows. Local methods read the
 * repository, and the cached methods fill CachedStores from it when it is empty. CachedStores is
 * static, so every StoreManager instance shares it. Category filtering everywhere splits a
 * comma-separated CategoryIds string and looks for an exact id match.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using GarvaVia.DAL;
using GarvaVia.Helpers;

namespace GarvaVia
{
    public class StoreManager : BaseManager
    {
		public static List<Store> CachedStores {
			get;
			set;
		}

        public StoreManager()
        {
        }

        public int SaveStore (Store store)
        {
            return Repository.Save(store);
        }

        public Store GetStoreOfChain(int chainId)
        {
            return GetChainStoresFromLocal(chainId).FirstOrDefault();
        }

		public Store GetStoreFromLocal (int storeId)
		{
			List<Store> stores = Repository.GetList<Store> (i => i.StoreId == storeId);
			if (stores.Count <= 0) {
				return null;
			}
			return stores[0];
		}

        /// <summary>
        /// Tries the local table first. On a miss it refreshes all chains from the server and reads
        /// again, returning null if the chain is still absent or the refresh failed.
        /// </summary>
        public async Task<Chain> GetChain (int chainId)
		{
            Chain chain = GetChainFromLocal (chainId);
			if (chain == null) {
				GetChainsResponse response = await GetAllChains ();
				if (response.Success) {
					chain = GetChainFromLocal (chainId);
				}
			}
			return chain;
		}

		public Task<Store> GetStore (int storeId)
		{
			return Task.Run (() => {
				Store store = GetStoreFromLocal (storeId);
				if (store != null) {
					return store;
				}
				// Reached only when the store is not found locally. The response Data is returned
				// even when Success is false.
				GarvaVia.DAL.GetStoreResponse response = ServiceManager.GetStore (storeId);
				if (response.Success) {
					Repository.Save (response.Data);
				}
				return response.Data;
			});
		}

		public async Task<GarvaVia.DAL.GetChainsResponse> GetAllChains (string categoryId = "")
		{
			List<Chain> chains = GetChainsFromLocal (categoryId);
            List<Chain> listAllChains = Repository.GetAll<Chain>();
            // With an empty categoryId, chains is the whole table, so the count test always holds
            // and the server call is awaited. For a category that already has local chains, those
            // chains are returned at once, and the refresh in the else branch runs without being
            // awaited.
            if (chains == null || chains.Count == 0 || (string.IsNullOrEmpty(categoryId) && chains.Count == listAllChains.Count)) {
				return await GetChainsFromServer (categoryId);
			} else {
				GetChainsFromServer (categoryId);
				return new GarvaVia.DAL.GetChainsResponse () {
					Data = chains,
					Success = true
				};
			}
		}

        public Task<GarvaVia.DAL.GetStoreChainsResponse> GetChainStoresFromServer (int chainId)
        {
			return Task.Run (() => {
				GarvaVia.DAL.GetStoreChainsResponse response = ServiceManager.GetChainStores (chainId);
				if (response.Success) {
					List<Store> stores = Repository.GetList<Store>(i => i.ChainId == chainId);
					if (stores != null && stores.Count > 0) {
						// Old stores of this chain are removed only after a successful response,
						// so a failed call leaves them in place.
						for (int i = stores.Count - 1; i >= 0; i--) {
							Repository.Delete(stores[i]);
						}
					}
					if (response.Data != null && response.Data.Count > 0) {
						Repository.Save (response.Data);
					}
				}
				return response;
			});
        }

        public Task<GetStoreAroundLocationResponse> GetStoreAround(double lat, double longitude, string categoryId="")
        {
            return Task.Run(() => { 
                GetStoreAroundLocationRequest request = new GetStoreAroundLocationRequest()
                {
                    Lat = lat,
                    Long = longitude,
					CategoryId = categoryId
            };
                GetStoreAroundLocationResponse response = ServiceManager.GetStoreAroundLocation(request);
                if (response.Success)
                {
					// A successful response empties the Store table even when it returns no
					// stores. In that case CachedStores is left as it was.
					Repository.DeleteAll<Store>();
                    if (response.Data != null && response.Data.Count > 0)
                    {
                        CachedStores = response.Data;
						Repository.Save(CachedStores);
                    }
                }
                return response;
            });
        }

		private Task<GarvaVia.DAL.GetChainsResponse> GetChainsFromServer (string categoryId)
		{
			return Task.Run(() => { 
				GarvaVia.DAL.GetChainsResponse response = ServiceManager.GetChains(categoryId);
				if(response.Success){
					// The Chain table is refilled with whatever this call returned for categoryId;
					// chains of other categories are kept.
					var otherChains = string.IsNullOrEmpty(categoryId) ? new List<Chain>() : Repository.GetAll<Chain>().FindAll(c => !c.CategoryIds.Split(',').Contains(categoryId));
					// otherChains is read before the table is cleared. With an empty categoryId it
					// is empty, so the table ends up holding only the server result.
					Repository.DeleteAll<Chain>();
					Repository.Save(otherChains);
					if (response.Data != null && response.Data.Count > 0) {
						Repository.Save(response.Data);
					}
				}
				return response;
			});
		}
			
		public List<Chain> GetChainsFromLocal (string categoryId = "") {
			List<Chain> chains = Repository.GetAll<Chain> ();
			if(!string.IsNullOrEmpty(categoryId)){
				return chains.FindAll (c => c.CategoryIds.Split (',').ToList ().Contains (categoryId));
			}
			return chains;
		}

		public List<Chain> FilterChainsByCategory(List<Chain> chains, OptimizedObservableCollection<string>categoryIDs)
		{
			// return all data if category is not selected
			if (categoryIDs == null || categoryIDs.Count == 0) {
				return chains;
			}
			else {
				List<Chain> results = new List<Chain> ();
				foreach (string id in categoryIDs) {
					// A chain is added once for each selected id it matches, so a chain with
					// CategoryIds "3,7" appears twice when both 3 and 7 are selected.
					results.AddRange (chains.FindAll (c => c.CategoryIds.Split (',').ToList ().Contains (id)));
				}
				return results;
			}
		}

		public List<Store> FilterStoreByCategory(List<Store> stores, OptimizedObservableCollection<string>categoryIDs)
		{
			// return all data if category is not selected
			if (categoryIDs == null || categoryIDs.Count == 0) {
				return stores;
			} else {
				List<Store> results = new List<Store> ();
				foreach (string id in categoryIDs) {
					// Uses the same per-id union as FilterChainsByCategory, including repeats for
					// stores that belong to several selected categories.
					results.AddRange (stores.FindAll (c => c.CategoryIds.Split (',').ToList ().Contains (id)));
				}
				return results;
			}
		}

		public Chain GetChainFromLocal (int chainId) {
			List<Chain> chains = Repository.GetList<Chain> (i => i.ChainId == chainId);
			if (chains.Count <= 0) {
				return null;
			}
			return chains[0];
		}

		public List<Store> GetStoresFromLocal (string categoryId = ""){

			List<Store> stores = Repository.GetAll<Store> ();
			if(stores.Count == 0){
				// When the Store table is empty, the in-memory list is used instead.
				if (CachedStores?.Count > 0) {
					stores = CachedStores;
				}

			}
			if (!string.IsNullOrEmpty(categoryId)) {
				return stores.FindAll (c => c.CategoryIds.Split (',').ToList ().Contains (categoryId));
			}
			return stores;

		}

		public void ReloadStoresCached()
		{
			CachedStores = Repository.GetAll<Store> ();
		}

		public List<Store> GetStoresFromCached (string categoryId = ""){
		
			if(CachedStores == null || CachedStores.Count == 0){
				CachedStores = Repository.GetAll<Store> ();
			}
			var stores = CachedStores;
			if (stores == null) {
				return new List<Store> ();
			}
			var cachedStores = string.IsNullOrEmpty (categoryId) ? stores : stores.FindAll (c => 
            {
                // Null entries in the cached list are skipped here, unlike in the other category
                // filters.
                return c != null && c.CategoryIds.Split(',').ToList().Contains(categoryId);
			});
			if (cachedStores != null) {
				return cachedStores;
			}
			return new List<Store> ();
		}

		public List<Store> GetChainStoresFromLocal (int chainId)
		{
			return Repository.GetList<Store> (i => i.ChainId == chainId);
		}

		public List<Store> GetChainStoresFromCached (int chainId)
		{
			if (CachedStores == null || CachedStores.Count == 0) {
				CachedStores = Repository.GetAll<Store> ();
				if(CachedStores == null || CachedStores.Count == 0){
					return new List<Store> ();
				}
			}
			return CachedStores.FindAll (i => i.ChainId == chainId);
		}

		public Task<List<Store>> GetRelatedStores (ProductItem product)
		{
			return Task.Run (() => {
				// Returns null, not an empty list, when the product has no related ids.
				if (product.RelatedStoreIds == null) {
					return null;
				}
				List<Store> stores = new List<Store> ();
				List<Store> cachedStores = GetStoresFromLocal ("");
				foreach(int storeId in product.RelatedStoreIds) {
					// Stores missing locally are fetched one by one and saved. Ids the server
					// cannot supply are left out, and the result follows the order of
					// RelatedStoreIds.
					Store store = cachedStores.Find (s => s.StoreId == storeId);
					if (store == null) {
						var response = ServiceManager.GetStore (storeId);
						if (response.Success) {
							if (response.Data != null) {
								store = response.Data;
								Repository.Save (response.Data);
							}
						}
					}
					if (store != null) {
						stores.Add(store);
					}
				}

				return stores;
			});
		}
    }
}
