// Stands in for CommunityToolkit.Maui.Markup's bindings in code: a property of a view follows a value
// read from a source object, again each time the source tells of a change.
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Markup;

public static class BindingExtensions
{
    /// <summary>
    /// Sets the property from the getter over the source, now and on each change of the source; a
    /// source of another type leaves the property as it is.
    /// </summary>
    public static TView Bindings<TView, TSource, TValue>(this TView view, BindableProperty targetProperty, Func<TSource, TValue> getter, object source = null)
        where TView : BindableObject
    {
        void Update()
        {
            if (source is TSource typed)
                view.SetValue(targetProperty, getter(typed));
        }

        if (source is INotifyPropertyChanged notifying)
            notifying.PropertyChanged += (_, _) => Update();
        Update();
        return view;
    }
}
