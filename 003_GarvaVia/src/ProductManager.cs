/*
 * Fetches products and categories from the service and keeps a local ProductItem cache in
 * Repository. GetProducts is the only method here that writes products to that cache. A request
 * without a category replaces the whole table, while a category request adds only products not yet
 * stored. The chain and store lookups read the cache first and fall back to a large uncategorized
 * fetch when nothing matches; GetProduct instead asks for the single product and saves it. Chain
 * lookups use StoreManager's local chain stores to turn a chain into store ids.
 */
using GarvaVia.DAL;
using GarvaVia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarvaVia.DAL.Service;

namespace GarvaVia
{
	public class ProductManager : BaseManager
	{
		/// <summary>
		/// Awaits the nearby-store lookup, then starts the product and chain loads without awaiting
		/// them, so this task can complete before they finish.
		/// </summary>
		public async Task GetData(){
			var storeMgr = new StoreManager ();
			await storeMgr.GetStoreAround (App.Lat, App.Long, "");
			GetProducts (0, 0, 10000);
			storeMgr.GetAllChains ("");
		}

		public Task<GetProductsResponse> GetProducts(int page, int orderBy, int numberOfProducts = 10000, string categoryId = "")
		{
			return Task.Run (() => {
				var request = new GetProductsRequest{
					OrderBy = orderBy
				};
				
				var response = ServiceManager.GetProducts(request, page, numberOfProducts,categoryId);
				// A failed response is returned as is, with Data possibly null and the cache
				// unchanged.
				if(!response.Success) return response;
				
				if(response.Data == null) response.Data = new ProductListData();
				if(response.Data.Products != null){
					if(string.IsNullOrEmpty(categoryId)){
						Repository.DeleteAll<ProductItem>();
						Repository.Save(response.Data.Products);
					}else{
						// Products already cached by ProductId are skipped, not updated: with
						// cached ids 1 and 2 and a response of 2 and 3, only 3 is saved.
						var localProducts = Repository.GetAll<ProductItem>();
						var newProducts = new List<ProductItem>();
						foreach (var product in response.Data.Products) {
							if(localProducts.Find(p => p.ProductId == product.ProductId) == null){
								newProducts.Add(product);
							}
						}
						Repository.Save(newProducts);
					}
					
				}

				return response;
			});
		}

		public async void DeleteAllProducts()
		{
			Repository.DeleteAll<ProductItem>();
		}

		long GetUTCSeconds(DateTime dateTime){
			return (long)(dateTime.ToUniversalTime() - new DateTime(1970,1,1)).TotalSeconds;
		}

		public async Task<List<ProductItem>> GetProductsOfChain(int chainId)
		{
			var localItems = GetLocalProductsOfChain (chainId);
			if (localItems == null ||
				localItems.Count == 0)
			{
				// This fetch has no category, so it replaces the whole local table before the
				// cache is read again. The result can still be empty.
				await GetProducts(1, 0, 1000000);
				return GetLocalProductsOfChain (chainId);
			}else{
				return localItems;
			}
		}

		List<ProductItem>  GetLocalProductsOfChain(int chainId){
			var storeManager = new StoreManager ();
			var storeIds = storeManager.GetChainStoresFromLocal (chainId).Select (i => i.StoreId).ToList();
			return GetProductsFromLocal ().Where (i => i.RelatedStoreIds != null && storeIds.Exists(storeId => i.RelatedStoreIds.Contains(storeId))).ToList();
		}

		public Task<ProductItem> GetProduct(string productId)
		{
			return Task.Run (() => {
				// Matches on the text of ProductId, so "42" finds product 42 but "042" does not.
				var localProduct = GetProductsFromLocal ().Find(p => p.ProductId.ToString() == productId);
				if(localProduct != null){
					return localProduct;
				}
				
				var response = ServiceManager.GetProduct (productId);
				if(response.Success){
					Repository.Save<ProductItem>(response.Data);
				}
				// On failure nothing is saved and Data, which may be null, is still returned.
				return response.Data;
			});
		}

		public List<ProductItem> GetProductsFromLocal(string categoryId = ""){
			int catId = 0;
			// An empty, non-numeric or zero category leaves catId at 0 and returns every product
			// with a nonzero ProductId, so "abc" acts like no category.
			int.TryParse (categoryId, out catId);
			return Repository.GetList<ProductItem> (i => string.IsNullOrEmpty(categoryId) || catId == 0 ? (i.ProductId != 0) : (i.RelatedCategoryIds != null && i.RelatedCategoryIds.Contains(catId)));
		}

		public async Task<List<ProductItem>> GetProductsOfStore(int storeId)
		{
			var localItems = GetProductsFromLocal ().Where (i => i.RelatedStoreIds != null && i.RelatedStoreIds.Contains(storeId)).ToList();
			if (localItems == null || localItems.Count == 0) {
				// The fallback filters the fetched list directly instead of rereading the cache,
				// and gives an empty list when the response has no products.
				localItems = (await GetProducts (1, 0, 1000000)).Data?.Products?.Where (i => i.RelatedStoreIds != null && i.RelatedStoreIds.Contains (storeId)).ToList () ?? new List<ProductItem> ();
			}
			return localItems;
		}

		public async Task<List<ProductItem>> GetProductsOfStores(List<int> storeIds)
		{
			// An empty storeIds matches nothing, so it always triggers the full fetch and then
			// returns an empty list.
			var localItems = GetProductsFromLocal ().Where (i => i.RelatedStoreIds != null && storeIds.Exists(storeId=> i.RelatedStoreIds.Contains(storeId))).ToList();
			if (localItems == null || localItems.Count == 0) {
				localItems = (await GetProducts (1, 0, 1000000)).Data?.Products?.Where (i => i.RelatedStoreIds != null && storeIds.Exists(storeId=> i.RelatedStoreIds.Contains(storeId))).ToList () ?? new List<ProductItem> ();
			}
			return localItems;
		}

		public Task<GetCategoriesResponse> GetCategories(int pageIndex, int numberOfCategories, int orderBy)
		{
			return Task.Run (() => {
				var request = new GetCategoriesRequest{
					PageIndex = pageIndex,
					NumerOfProducts = numberOfCategories,
					OrderBy = orderBy
				};
				
				return ServiceManager.GetCategories(request);
			});
		}

	}
}
