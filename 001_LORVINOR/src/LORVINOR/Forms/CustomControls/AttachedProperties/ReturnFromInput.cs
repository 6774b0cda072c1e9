/*
 * Declares attached properties that give an input a return-key type plus a command and a parameter
 * for it, each set through a static setter that calls SetValue on the target.
 */
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.CustomControls.AttachedProperties;

public class ReturnFromInput
{
    public static readonly BindableProperty ReturnTypeProperty = BindableProperty.CreateAttached("ReturnType", typeof(ReturnType), typeof(ReturnFromInput), default, BindingMode.Default, null, default, default);

    public static void SetReturnType(BindableObject bindable, ReturnType value)
    {
        bindable.SetValue(ReturnTypeProperty, value);
    }

    /// <summary>
    /// The command and its parameter are stored separately; the parameter stays null when only the
    /// command is attached.
    /// </summary>
    public static readonly BindableProperty ReturnCommandProperty =
        BindableProperty.CreateAttached("ReturnCommand", typeof(ICommand), typeof(Entry), default(ICommand));

    public static void SetReturnCommand(BindableObject bindable, ICommand command)
    {
        bindable.SetValue(ReturnCommandProperty, command);
    }

    public static readonly BindableProperty ReturnCommandParameterProperty =
        BindableProperty.CreateAttached("ReturnCommandParameter", typeof(object), typeof(Entry), default(object));

    public static void SetReturnCommandParameter(BindableObject bindable, object value)
    {
        bindable.SetValue(ReturnCommandParameterProperty, value);
    }
}
