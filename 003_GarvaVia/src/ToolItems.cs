/*
 * Turns the base class's menu items into a list of ToolItem objects, copying name, description,
 * image, link and item id, with the id stored as ServerId. The list is built the first time Value
 * is read and is reused after that.
 */
using GarvaVia.Model;
 
using System.Collections.Generic;


namespace GarvaVia
{
    public class ToolItems : DynamicMenuItems
    {
        List<ToolItem> _value;
        public List<ToolItem> Value
        {
            get
            {
                // Once built, the list is not rebuilt, so later changes to _list don't reach
                // Value.
                if (_value == null)
                {
                    var tools = new List<ToolItem>();
                    foreach (var item in this._list)
                    {
                        tools.Add(new ToolItem
                        {
                            Name = item.Name,
                            Description = item.Description,
                            ImageUrl = item.ImageUrl,
                            Link = item.Link,
                            ServerId = item.ItemId
                        });
                    }

                    // Caching the list means every read returns the same instances, and edits made
                    // to them persist between reads.
                    _value = tools;
                }

                return _value;
            }
        }


        public ToolItems() { }

        public ToolItems(List<DynamicMenuItem> list)
            : base(list) { }

        
    }

    public class ToolItem : DynamicMenuItem
    {
        public ToolItem() { }
    }
}
