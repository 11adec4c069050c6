/*
 * Presents the DynamicMenuItem list of the DynamicMenuItems base as FindHomeItem copies. Value
 * builds the copies lazily and caches them after the first read.
 */
using GarvaVia.Model;
using System.Collections.Generic;

namespace GarvaVia
{
    public class FindHomeItems : DynamicMenuItems
    {
        private List<FindHomeItem> _value;

        public List<FindHomeItem> Value
        {
            get
            {
                if (_value == null)
                {
                    List<FindHomeItem> mobileList = new List<FindHomeItem>();
                    // Each item's ItemId goes into ServerId, but ItemId itself is not set on the
                    // copy, unlike in OfferItems.Value.
                    foreach (var item in _list)
                        mobileList.Add(new FindHomeItem() { Name = item.Name, Description = item.Description, ImageUrl = item.ImageUrl, Link = item.Link, ServerId = item.ItemId });
                    _value = mobileList;
                }
                return _value;
            }
        }

        #region Constructor
        public FindHomeItems()
        {

        }

        public FindHomeItems(List<DynamicMenuItem> list)
            : base(list)
        {

        }
        #endregion
    }

    public class FindHomeItem : DynamicMenuItem
    {
        #region Constructor
        public FindHomeItem()
        {

        }
        #endregion
    }

}
