/*
 * Raises PropertyChanged from a lambda such as () => Name, taking the name from the member
 * expression.
 */
using System.Linq.Expressions;

namespace BradeNor;

public abstract class ExtendedBindableObject : BindableObject
{
    public void RaisePropertyChanged<T>(Expression<Func<T>> property)
    {
        var name = (property.Body as MemberExpression)?.Member.Name;
        OnPropertyChanged(name);
    }
}
