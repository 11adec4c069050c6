/*
 * Menu item list. The second constructor copies the given items and keeps the source list as
 * _list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarvaVia.Model
{
    public class DynamicMenuItems:List<DynamicMenuItem>
    {
        protected List<DynamicMenuItem> _list;

        public DynamicMenuItems()
        { }

        public DynamicMenuItems(List<DynamicMenuItem> list) : base(list)
        {
            _list = list;
        }
    }
}
