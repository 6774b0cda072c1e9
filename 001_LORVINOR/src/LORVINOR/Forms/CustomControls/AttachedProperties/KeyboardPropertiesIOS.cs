/*
 * Declares six attached properties that describe a left and a right keyboard toolbar button, each
 * with its text, text colour and command, so XAML can attach them to any bindable object. Each
 * property has only a static setter, which stores the value on the target through SetValue. Every
 * default is the type default, so an unset text, colour or command reads back as null.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LORVINOR.Forms.CustomControls.AttachedProperties;

public static class KeyboardPropertiesIOS
{
    public static readonly BindableProperty ToolbarLeftButtonTextProperty =
        BindableProperty.CreateAttached("ToolbarLeftButtonText", typeof(string), typeof(KeyboardPropertiesIOS),
            default);

    public static void SetToolbarLeftButtonText(BindableObject bindable, string value)
    {
        bindable.SetValue(KeyboardPropertiesIOS.ToolbarLeftButtonTextProperty, value);
    }

    /// <summary>
    /// Colour is typed as Microsoft.Maui.Graphics.Color, a reference type, so its unset default is
    /// null rather than a colour.
    /// </summary>
    public static readonly BindableProperty ToolbarLeftButtonTextColorProperty =
        BindableProperty.CreateAttached("ToolbarLeftButtonTextColor", typeof(Color), typeof(KeyboardPropertiesIOS),
            default);

    public static void SetToolbarLeftButtonTextColor(BindableObject bindable, Color value)
    {
        bindable.SetValue(KeyboardPropertiesIOS.ToolbarLeftButtonTextColorProperty, value);
    }

    /// <summary>
    /// Holds the ICommand for the left button; with no command set the value stays null, so any
    /// reader must allow for a button without an action.
    /// </summary>
    public static readonly BindableProperty ToolbarLeftButtonCommandProperty =
        BindableProperty.CreateAttached("ToolbarLeftButtonCommand", typeof(ICommand), typeof(KeyboardPropertiesIOS),
            default);

    public static void SetToolbarLeftButtonCommand(BindableObject bindable, ICommand value)
    {
        bindable.SetValue(KeyboardPropertiesIOS.ToolbarLeftButtonCommandProperty, value);
    }

    public static readonly BindableProperty ToolbarRightButtonTextProperty =
        BindableProperty.CreateAttached("ToolbarRightButtonText", typeof(string), typeof(KeyboardPropertiesIOS),
            default);

    public static void SetToolbarRightButtonText(BindableObject bindable, string value)
    {
        bindable.SetValue(KeyboardPropertiesIOS.ToolbarRightButtonTextProperty, value);
    }

    public static readonly BindableProperty ToolbarRightButtonTextColorProperty =
        BindableProperty.CreateAttached("ToolbarRightButtonTextColor", typeof(Color), typeof(KeyboardPropertiesIOS),
            default);

    public static void SetToolbarRightButtonTextColor(BindableObject bindable, Color value)
    {
        bindable.SetValue(KeyboardPropertiesIOS.ToolbarRightButtonTextColorProperty, value);
    }

    /// <summary>
    /// The right-button command is kept apart from the left one, so the two buttons can run
    /// different actions from the same input.
    /// </summary>
    public static readonly BindableProperty ToolbarRightButtonCommandProperty =
        BindableProperty.CreateAttached("ToolbarRightButtonCommand", typeof(ICommand), typeof(KeyboardPropertiesIOS),
            default);

    public static void SetToolbarRightButtonCommand(BindableObject bindable, ICommand value)
    {
        bindable.SetValue(KeyboardPropertiesIOS.ToolbarRightButtonCommandProperty, value);
    }
}
