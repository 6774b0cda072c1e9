namespace LORVINOR.Core
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// A new T with the values of the source's properties of the same name and a type T's property takes.
        /// </summary>
        public static T UpdateTo<T>(this object source) where T : new()
        {
            var target = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
                if (source.GetType().GetProperty(property.Name) is { CanRead: true } from && property.PropertyType.IsAssignableFrom(from.PropertyType))
                    property.SetValue(target, from.GetValue(source));
            return target;
        }
    }
}
