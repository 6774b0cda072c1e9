namespace LORVINOR.Utilities
{
    /// <summary>
    /// A collection that several threads may change: each change is made under a lock and on the main
    /// thread, where the views bound to it read it.
    /// </summary>
    public class ThreadSafeSmartObservableCollection<T> : SmartObservableCollection<T>
    {
        readonly object _gate = new();

        public ThreadSafeSmartObservableCollection()
        {
        }

        public ThreadSafeSmartObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        protected override void ClearItems() => OnMain(() => base.ClearItems());

        protected override void InsertItem(int index, T item) => OnMain(() => base.InsertItem(index, item));

        protected override void RemoveItem(int index) => OnMain(() => base.RemoveItem(index));

        protected override void SetItem(int index, T item) => OnMain(() => base.SetItem(index, item));

        void OnMain(Action change)
        {
            if (MainThread.IsMainThread)
                lock (_gate)
                    change();
            else
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    lock (_gate)
                        change();
                });
        }
    }
}
