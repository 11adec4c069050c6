/*
 * Loads the dynamic menus (tools, find-home and offers) from the server, caches the raw items in
 * the local repository by menu type, and shapes each type into its fixed layout. The server path
 * falls back to cached rows when the call fails. It then passes the items through
 * MappingDynamicMenuItems, which pads or extends the list with built-in entries and stores the
 * shaped list in a field for that type. The GetLocal*MenuItems methods return those fields,
 * loading them from typed tables on first use if no shaping has happened yet.
 */
using GarvaVia.DAL;
using GarvaVia.Model;
using GarvaVia.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GarvaVia
{
    public class DynamicMenuItemManager : BaseManager
    {
        /// <summary>
        /// Results of the last shaping step for each type; each stays null until an Extract method
        /// or the matching GetLocal*MenuItems method fills it.
        /// </summary>
        private List<ToolItem> _toolDynamicMenuItems;
        private List<FindHomeItem> _findHomeDynamicItems;
        private List<OfferItem> _offerDynamicItems;

        /// <summary>
        /// Cached rows are returned as stored and are not passed through MappingDynamicMenuItems;
        /// only a null or empty cache leads to the server call.
        /// </summary>
        public async Task<List<DynamicMenuItem>> CheckLocalBeforeGetDynamicMenuItems(DynamicMenuItemType menuType)
        {
            var cacheMenuItems = Repository.GetList<DynamicMenuItem>(i => i.DynamicMenuItemType == (int)menuType);

            if (cacheMenuItems == null || cacheMenuItems.Count == 0)
            {
                return await GetDynamicMenuItems(menuType);// Get from server
            }

            return cacheMenuItems;// Get from local cache
        }

        public Task<List<DynamicMenuItem>> GetDynamicMenuItems(DynamicMenuItemType menuType)
        {
            return Task.Run(() =>
            {
                List<DynamicMenuItem> dynamicMenuItems = new List<DynamicMenuItem>();

                var response = ServiceManager.GetDynamicMenuItems(menuType);
                // A failed call is replaced by a response built from the cached rows of this type,
                // which may be empty. A successful but empty answer matches neither branch and is
                // shaped from an empty list.
                if (response == null || response.Data == null || response.Success == false)
                {
                    // response không thành công thì cache lên, nếu có sẽ sử dụng
                    dynamicMenuItems = GetLocalDynamicMenus(menuType);
                    response = new GetDynamicMenuItemsResponse()
                    {
                        Data = dynamicMenuItems
                    };
                }
                else if (response != null
                    && response.Success
                    && response.Data != null
                    && response.Data.Count > 0)
                {
                    // Thực hiện Cache lên local vào SQLite
                    SaveDynamicMenus(menuType, response.Data);
                }

                // Saving happens before this shaping step, which for find-home and offer menus
                // then adds built-in entries.
                return MappingDynamicMenuItems(menuType, response);
            });
        }

        public Task<List<DynamicMenuItem>> GetLocalDynamicMenuItems(DynamicMenuItemType menuType)
        {
            return Task.Run(() =>
            {
                List<DynamicMenuItem> dynamicMenuItems = GetLocalDynamicMenus(menuType);

                GetDynamicMenuItemsResponse response = new GetDynamicMenuItemsResponse()
                {
                    Data = dynamicMenuItems
                };
                return MappingDynamicMenuItems(menuType, response);
            });
        }

        protected List<DynamicMenuItem> MappingDynamicMenuItems(DynamicMenuItemType menuType, GetDynamicMenuItemsResponse response)
        {
            if (menuType == DynamicMenuItemType.ToolItem)
            {
                return ExtractToolMenuItems(response);
            }
            else if (menuType == DynamicMenuItemType.FindHomeItem)
            {
                return ExtractFindHomeMenuItems(response);
            }
            else if (menuType == DynamicMenuItemType.OfferItem)
            {
                return ExtractOfferMenuItems(response);
            }
            else { return response.Data; }
        }

        protected List<DynamicMenuItem> ExtractToolMenuItems(GetDynamicMenuItemsResponse response)
        {
            var toolItems = new List<DynamicMenuItem>();
            // A null or empty server list becomes an empty list before it is wrapped in ToolItems.
            if (response.Data?.Count > 0)
            {
                toolItems = response.Data;
            }

            var tools = new ToolItems(toolItems);
            _toolDynamicMenuItems = tools.Value;

            return _toolDynamicMenuItems.Cast<DynamicMenuItem>().ToList();
        }
        /// <summary>
        /// Remark: Đoạn này bị fix cứng, do fix code cho 5 items, sau này bỏ hoặc thêm thì sẽ chết 
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        protected List<DynamicMenuItem> ExtractFindHomeMenuItems(GetDynamicMenuItemsResponse response)
        {
            var findHomeItems = new List<DynamicMenuItem>();
            // The list was just created empty, so this check always passes and the loop always
            // runs.
            if (findHomeItems?.Count < 3)
            {
                // Always gives exactly four items: the first four server items, padded with blank
                // DynamicMenuItem entries. Server items beyond the fourth are dropped.
                for (int i = 0; i < 4; i++)
                {
                    if (i < response.Data?.Count)
                    {
                        findHomeItems.Add(response.Data[i]);
                        continue;
                    }
                    findHomeItems.Add(new DynamicMenuItem());
                }
            }

            if (findHomeItems?.Count >= 3)
            {
                // The Tools entry goes in at index 2, giving five items; for example server items
                // A and B become A, B, Tools, blank, blank.
                findHomeItems.Insert(2, new DynamicMenuItem
                {
                    Name = AppResources.Tools.ToUpper(),
                    ImageUrl = "icon_tools.png",
                    Link = "Tools"
                });
            }

            var findhome = new FindHomeItems(findHomeItems);
            _findHomeDynamicItems = findhome.Value;

            return _findHomeDynamicItems.Cast<DynamicMenuItem>().ToList();
        }
        /// <summary>
        /// Remark: Fix cứng 2 menu, xem một cách hợp lý hơn
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        protected List<DynamicMenuItem> ExtractOfferMenuItems(GetDynamicMenuItemsResponse response)
        {
            List<DynamicMenuItem> offerItems = new List<DynamicMenuItem>();
            // A null list is replaced with an empty one on the response itself, so the count check
            // that follows always passes.
            if (response.Data == null)
            {
                response.Data = new List<DynamicMenuItem>();
            }

            if (response.Data?.Count >= 0)
            {
                // offerItems is the same list object as response.Data, so the inserts below also
                // change the response's list.
                offerItems = response.Data;

                // Store is always first and Ring second; server items X and Y end up as Store,
                // Ring, X, Y.
                offerItems.Insert(0, new DynamicMenuItem()
                {
                    Name = AppResources.Store.ToUpper(),
                    ImageUrl = "icon_butikk.png",
                    Link = "ChainList"
                });

                offerItems.Insert(1, new DynamicMenuItem()
                {
                    Name = AppResources.Ring.ToUpper(),
                    ImageUrl = "icon_ringmeg.png",
                    Link = "Ring"
                });
            }

            var offers = new OfferItems(offerItems);
            _offerDynamicItems = offers.Value;

            return _offerDynamicItems.Cast<DynamicMenuItem>().ToList();
        }

        #region Locals Menus
        public async Task<List<DynamicMenuItem>> GetLocalToolMenuItems()
        {
            // Only the first call reads the database. Later calls, or calls after an Extract
            // method ran, return the field's contents copied into a new list.
            if (_toolDynamicMenuItems == null)
            {
                _toolDynamicMenuItems = await GetMenuItemsLocals<ToolItem>();
            }
            return _toolDynamicMenuItems.Cast<DynamicMenuItem>().ToList();
        }

        public async Task<List<DynamicMenuItem>> GetLocalFindHomeMenuItems()
        {
            if (_findHomeDynamicItems == null)
            {
                _findHomeDynamicItems = await GetMenuItemsLocals<FindHomeItem>();
            }
            return _findHomeDynamicItems.Cast<DynamicMenuItem>().ToList();
        }

        public async Task<List<DynamicMenuItem>> GetLocalOfferMenuItems()
        {
            if (_offerDynamicItems == null)
            {
                _offerDynamicItems = await GetMenuItemsLocals<OfferItem>();
            }
            return _offerDynamicItems.Cast<DynamicMenuItem>().ToList();
        }
        #endregion

        #region Cache Local
        /// <summary>
        /// Replaces the whole table for T: existing rows are deleted, and each item's local Id is
        /// reset to 0 with its ItemId kept in ServerId before saving.
        /// </summary>
        public async Task<bool> SaveMenuItemsToLocal<T>(List<T> menuItems) where T : DynamicMenuItem, new()
        {
            await DeleteAllLocalMenuItems<T>();
            foreach (var menuItem in menuItems)
            {
                menuItem.Id = 0;
                menuItem.ServerId = menuItem.ItemId;
            }

            Repository.Save(menuItems);
            return true;
        }

        /// <summary>
        /// Contains no await, so the returned task is already complete when the method returns.
        /// </summary>
        public async Task<bool> DeleteAllLocalMenuItems<T>() where T : DynamicMenuItem, new()
        {
            Repository.DeleteAll<T>();

            return true;
        }

        public async Task<List<T>> GetMenuItemsLocals<T>() where T : DynamicMenuItem, new()
        {
            return Repository.GetAll<T>();
        }

        /// <summary>
        /// Thực hiện việc cache data vào SQLite
        /// </summary>
        /// <param name="menuType"></param>
        /// <param name="dynamicMenuItems"></param>
        public void SaveDynamicMenus(DynamicMenuItemType menuType, List<DynamicMenuItem> dynamicMenuItems)
        {
            // Replaces only rows of this menu type, deleting them one at a time; rows of other
            // types are left alone.
            var localDynamicMenu = Repository.GetList<DynamicMenuItem>(i => i.DynamicMenuItemType == (int)menuType);

            for (int index = 0; index < localDynamicMenu.Count; index++)
            {
                Repository.Delete(localDynamicMenu[index]);
            }

            // Each new item is tagged with the menu type so GetLocalDynamicMenus can find it. Its
            // local Id is reset to 0 and ItemId is copied into ServerId.
            for (int index = 0; index < dynamicMenuItems.Count; index++)
            {
                dynamicMenuItems[index].Id = 0;
                dynamicMenuItems[index].DynamicMenuItemType = (int)menuType;
                dynamicMenuItems[index].ServerId = dynamicMenuItems[index].ItemId;
            }

            Repository.Save(dynamicMenuItems);
        }

        /// <summary>
        /// Getting all local dynamic menus
        /// </summary>
        /// <param name="menuType"></param>
        /// <returns></returns>
        public List<DynamicMenuItem> GetLocalDynamicMenus(DynamicMenuItemType menuType)
        {
            // Returns the rows for this type as stored, with no shaping.
            return Repository.GetList<DynamicMenuItem>(i => i.DynamicMenuItemType == (int)menuType);
        }
        #endregion
    }
}
