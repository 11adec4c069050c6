using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace GarvaVia.Helpers
{
    /// <summary>
    /// An ObservableCollection whose bulk changes raise a single Reset notification instead of one
    /// per item. Json.NET fills it through the parameterless constructor and Add.
    /// </summary>
    public class OptimizedObservableCollection<T> : ObservableCollection<T>
    {
        public OptimizedObservableCollection()
        {
        }

        public OptimizedObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Replaces all items in one call. The items are read before the collection is cleared, so
        /// a query over this collection itself may be passed.
        /// </summary>
        public void Reset(IEnumerable<T> items)
        {
            var newItems = items.ToList();
            CheckReentrancy();
            Items.Clear();
            foreach (var item in newItems)
            {
                Items.Add(item);
            }
            RaiseReset();
        }

        public void AddRange(IEnumerable<T> items)
        {
            var newItems = items.ToList();
            CheckReentrancy();
            foreach (var item in newItems)
            {
                Items.Add(item);
            }
            RaiseReset();
        }

        void RaiseReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
