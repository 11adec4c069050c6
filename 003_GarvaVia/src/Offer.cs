/*
 * Presents the DynamicMenuItems base list as OfferItem copies. Value builds them on first read and
 * returns the same cached list after that.
 */
using GarvaVia.Model;
using System.Collections.Generic;

namespace GarvaVia
{
    public class OfferItems : DynamicMenuItems
    {
        private List<OfferItem> _value;
        public List<OfferItem> Value
        {
            get
            {
                if (_value == null)
                {
                    List<OfferItem> mobileList = new List<OfferItem>();
                    foreach (var item in _list)
                    {
                        // Unlike FindHomeItems.Value, this copy sets both ItemId and ServerId from
                        // the source ItemId, so the two hold the same value.
                        mobileList.Add(new OfferItem()
                        {
                            ItemId = item.ItemId,
                            Name = item.Name,
                            Description = item.Description,
                            ImageUrl = item.ImageUrl,
                            Link = item.Link,
                            ServerId = item.ItemId
                        });
                    }
                    // The list is cached, so items added to _list after the first read do not
                    // appear in Value.
                    _value = mobileList;
                }
                return _value;
            }
        }

        #region Constructor
        public OfferItems()
        {

        }

        public OfferItems(List<DynamicMenuItem> list) : base(list)
        {

        }
        #endregion      
    }

    public class OfferItem : DynamicMenuItem
    {
        #region Constructor
        public OfferItem()
        {
        }
        #endregion      
    }

}
