/*
 * Value binds two way, and every change to it is handed to TextChangedCommand with the new text.
 */
using System.Windows.Input;

namespace LORVINOR.Forms;

public partial class DXEditor
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(string), typeof(DXEditor), null, BindingMode.TwoWay, propertyChanged: OnValueChanged);

    public static readonly BindableProperty TextChangedCommandProperty =
        BindableProperty.Create(nameof(TextChangedCommand), typeof(ICommand), typeof(DXEditor));

    /// <summary>
    /// The text changed command runs with each new text.
    /// </summary>
    static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Runs only when a command is set and CanExecute accepts the new text; otherwise the
        // change is ignored.
        if (bindable.GetValue(TextChangedCommandProperty) is ICommand command && command.CanExecute(newValue))
            command.Execute(newValue);
    }
}
