using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace LORVINOR.Utilities
{
    /// <summary>
    /// An observable collection that takes many items at once and tells its views once, with a reset,
    /// instead of once per item.
    /// </summary>
    public partial class SmartObservableCollection<T> : ObservableCollection<T>
    {
        public SmartObservableCollection()
        {
        }

        public SmartObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> range)
        {
            foreach (var item in range)
                Items.Add(item);
            NotifyReset();
        }

        /// <summary>
        /// Replaces the whole content with the range.
        /// </summary>
        public virtual void Reset(IEnumerable<T> range)
        {
            Items.Clear();
            foreach (var item in range)
                Items.Add(item);
            NotifyReset();
        }

        public void Replace(IEnumerable<T> range) => Reset(range.ToList());

        void NotifyReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
