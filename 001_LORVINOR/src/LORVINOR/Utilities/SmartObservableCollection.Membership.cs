using System.Collections.Specialized;

namespace LORVINOR.Utilities
{
    public partial class SmartObservableCollection<T>
    {
        public void ForEach(Action<T> action)
        {
            foreach (var item in Items)
                action(item);
        }

        /// <summary>
        /// Tells the collection's views that its items may all have changed.
        /// </summary>
        public void NotifyOfPropertyChange() => OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}
