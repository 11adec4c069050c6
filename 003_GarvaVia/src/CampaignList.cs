/*
 * Compares a wrapped campaign list with another list, item by item. Items added to the
 * CampaignList itself play no part, because Equals looks only at the list passed to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;

namespace GarvaVia
{
    public class CampaignList<T> : List<T>, IEquatable<List<T>> 
        where T : Campaign,new()
    {
        protected List<T> _list;
        public List<T> Value 
        {
            get
            {
                return _list;
            }
        }

        public CampaignList()
        {
        }

        public CampaignList(List<T> list)
        {
            _list = list;
        }

        /// <summary>
        /// Returns true only when the wrapped list exists, has the same count, and each pair at the
        /// same index matches by Campaign.Equals. [A, B] against [B, A] is false. The parameterless
        /// constructor leaves _list null, so its result is false.
        /// </summary>
        public bool Equals(List<T> others)
        {
            if (_list != null && _list.Count == others.Count)
            {
                for (var i = 0; i < _list.Count; i++)
                {
                    if (!_list[i].Equals(others[i]))
                        return false;
                }
                return true;
            }

            return false;
        }
    }
}
