// Stand-in for the Realm database: a realm keeps the objects added to it, by type, for as long as the
// app runs, and answers them as queries. Writes run at once on the caller's thread.
using System.Collections;

namespace Realms
{
    /// <summary>The base of the objects a realm keeps.</summary>
    public class RealmObject
    {
    }

    /// <summary>The property that identifies an object of its type in a realm.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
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

        /// <summary>Adds the object; with update, it takes the place of the one of its primary key.</summary>
        public T Add<T>(T item, bool update = false) where T : RealmObject
        {
            lock (_objects)
            {
                var objects = Objects<T>();
                if (update && KeyOf(item) is { } key)
                    objects.RemoveAll(o => Equals(KeyOf(o), key));
                objects.Add(item);
            }
            return item;
        }

        /// <summary>The object of that type whose primary key is the one given; null when there is none.</summary>
        public T Find<T>(string primaryKey) where T : RealmObject
        {
            lock (_objects)
                return Objects<T>().FirstOrDefault(o => primaryKey is not null && Equals(KeyOf(o), primaryKey));
        }

        /// <summary>Removes every object of every type.</summary>
        public void RemoveAll()
        {
            lock (_objects)
                _objects.Clear();
        }

        static object KeyOf(object item) =>
            item.GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(PrimaryKeyAttribute), true))?.GetValue(item);

        public void Write(Action action)
        {
            lock (_objects)
                action();
        }

        List<T> Objects<T>() =>
            (List<T>)(_objects.TryGetValue(typeof(T), out var list) ? list : _objects[typeof(T)] = new List<T>());
    }
}
