/*
 * The behaviour works as an attached property: setting a control subscribes the picker to its own
 * property changes, and each change of Time focuses that control. Setting the property back to
 * null removes the subscription.
 */
using System.ComponentModel;

namespace BradeNor.Extensions.Behaviors;

/// <summary>
/// Moves the focus on from a time picker to its associated control once a time is picked.
/// </summary>
public static class TimePickerBehavior
{
    public static readonly BindableProperty AssociatedControlProperty =
        BindableProperty.CreateAttached("AssociatedControl", typeof(View), typeof(TimePickerBehavior), null, propertyChanged: OnAssociatedControlChanged);

    public static void SetAssociatedControl(TimePicker picker, View control) => picker.SetValue(AssociatedControlProperty, control);

    static void OnAssociatedControlChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var picker = (TimePicker)bindable;
        // Unsubscribing first means that assigning a control again never adds a second handler.
        picker.PropertyChanged -= TimePicked;
        if (newValue is not null)
            picker.PropertyChanged += TimePicked;
    }

    static void TimePicked(object sender, PropertyChangedEventArgs e)
    {
        // Changes to any other picker property are ignored. If no control is set, nothing gets
        // focus.
        if (e.PropertyName == TimePicker.TimeProperty.PropertyName)
            (((TimePicker)sender).GetValue(AssociatedControlProperty) as View)?.Focus();
    }
}
