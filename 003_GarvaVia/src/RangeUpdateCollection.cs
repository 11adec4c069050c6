/*
 * Adds or removes a run of items with one Count change, one Item[] change and one collection
 * change that carries the run and its start index.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace GarvaVia
{
    /// <summary>
    /// An ObservableCollection that adds or removes a run of items with one notification carrying
    /// the whole run and its start index.
    /// </summary>
    public class RangeUpdateCollection<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items)
        {
            // Enumerates the input once, so the same items go into the collection and into the
            // event.
            var newItems = items.ToList();
            CheckReentrancy();
            // The start index is the count before adding; for example, adding 2 items to 3 gives
            // index 3.
            int startIndex = Count;
            foreach (var item in newItems)
            {
                // Adding to Items directly avoids the base per-item events.
                Items.Add(item);
            }
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newItems, startIndex));
        }

        public void RemoveRange(int index, int count)
        {
            CheckReentrancy();
            var removed = new List<T>();
            // Removing repeatedly at the same index works because later items shift down. For
            // example, index 1 and count 2 on [a,b,c,d] removes b, then c, leaving [a,d].
            for (int i = 0; i < count; i++)
            {
                removed.Add(Items[index]);
                Items.RemoveAt(index);
            }
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removed, index));
        }

        void RaiseChanged(NotifyCollectionChangedEventArgs args)
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // The notifications are raised even for an empty run.
            OnCollectionChanged(args);
        }
    }
}
