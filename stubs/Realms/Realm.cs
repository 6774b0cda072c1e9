// Stand-in for the Realm database: a realm keeps the objects added to it, by type, for as long as the
// app runs, and answers them as queries. Writes run at once on the caller's thread.
using System.Collections;

namespace Realms
{
    /// <summary>The base of the objects a realm keeps.</summary>
    public class RealmObject
    {
    }

    public class Realm
    {
        readonly Dictionary<Type, IList> _objects = new();

        /// <summary>The default realm of the app.</summary>
        public static Realm GetInstance() => Default;

        static readonly Realm Default = new();

        public IQueryable<T> All<T>() where T : RealmObject
        {
            lock (_objects)
                return Objects<T>().ToList().AsQueryable();
        }

        public T Add<T>(T item) where T : RealmObject
        {
            lock (_objects)
                Objects<T>().Add(item);
            return item;
        }

        public void Write(Action action)
        {
            lock (_objects)
                action();
        }

        List<T> Objects<T>() =>
            (List<T>)(_objects.TryGetValue(typeof(T), out var list) ? list : _objects[typeof(T)] = new List<T>());
    }
}
