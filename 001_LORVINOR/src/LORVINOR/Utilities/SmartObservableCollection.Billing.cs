namespace LORVINOR.Utilities
{
    public partial class SmartObservableCollection<T>
    {
        public void ObservableAdd(T item) => Add(item);

        public void ObservableInsert(int index, T item) => Insert(index, item);

        /// <summary>
        /// Empties the collection once it holds the capacity or more, so it can be filled again up to it.
        /// </summary>
        public void ClearIfNotNullOrCapacity(int capacity)
        {
            if (Count >= capacity)
                Clear();
        }
    }

    public static class ListExtensions
    {
        /// <summary>
        /// Takes the items that match out of the list and answers them.
        /// </summary>
        public static List<T> TakeAndRemove<T>(this List<T> list, Predicate<T> match)
        {
            var taken = list.FindAll(match);
            list.RemoveAll(match);
            return taken;
        }
    }
}
