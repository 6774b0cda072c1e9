/*
 * Wraps an Entry and exposes bindable properties that copy each new value onto it: text,
 * placeholder, enabled state, return command and max length. Values flow one way, from bindings to
 * the Entry, and the wrapper properties are set-only. Tapping toggles the focus flag, which
 * focuses the Entry when it turns true, and sends a click event.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.PersonalDetails.Motivation;

public partial class DXCustomMotivationView : VerticalStackLayout
{
    public static BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(DXCustomMotivationView), propertyChanged: (b, _, n) => (b as DXCustomMotivationView)!.Entry.Text = n as string);
    public static BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(DXCustomMotivationView), propertyChanged: (b, _, n) => (b as DXCustomMotivationView)!.Entry.Placeholder = n as string);
    public static BindableProperty IsEditProperty = BindableProperty.Create(nameof(IsEdit), typeof(bool), typeof(DXCustomMotivationView), propertyChanged: (b, _, n) => (b as DXCustomMotivationView)!.Entry.IsEnabled = (bool)n);
    /// <summary>
    /// Only a change to true does anything, and it focuses the Entry; false leaves focus as it is.
    /// The callback runs only when the value changes, so setting true twice in a row focuses once.
    /// </summary>
    public static BindableProperty HasFocusProperty = BindableProperty.Create(nameof(HasFocus), typeof(bool), typeof(DXCustomMotivationView), defaultValue:false, propertyChanged: (b, _, n) =>
    {
        if ((bool)n == false) return;
        var view = b as DXCustomMotivationView;
        view!.Entry.Focus();
    });
    public static BindableProperty CompleteCommandProperty = BindableProperty.Create(nameof(CompleteCommand), typeof(ICommand), typeof(DXCustomMotivationView), propertyChanged: (b, _, n) =>(b as DXCustomMotivationView)!.Entry.ReturnCommand = n as ICommand);
    public static readonly BindableProperty TextChangedCommandProperty = BindableProperty.Create(
        propertyName: "TextChangedCommand",
        returnType: typeof(ICommand),
        declaringType: typeof(DXCustomMotivationView));
    /// <summary>
    /// Because the callback fires only on change, the default of 0 is never pushed to the Entry,
    /// and a bound 0 leaves the Entry's own limit in place.
    /// </summary>
    public static BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(DXCustomMotivationView), 0, propertyChanged: (b, _, n) => (b as DXCustomMotivationView)!.Entry.MaxLength = (int)n);
    public DXCustomMotivationView()
    {
        InitializeComponent();
        
        // Entry is created by InitializeComponent, so its layout can be set only after that call.
        Entry.HorizontalOptions = LayoutOptions.FillAndExpand;

    }

    public string Text
    {
        set => SetValue(TextProperty, value);
    }
    
    public ICommand CompleteCommand
    {
        set => SetValue(CompleteCommandProperty, value);
    }
    
    public string Placeholder
    {
        set => SetValue(PlaceholderProperty, value);
    }
    public bool IsEdit
    {
        set => SetValue(IsEditProperty, value);
    }
    public bool HasFocus
    {
        set => SetValue(HasFocusProperty, value);
    }
    
    public ICommand TextChangedCommand
    {
        set => SetValue(TextChangedCommandProperty, value);
    }
    
    public int MaxLength
    {
        set => SetValue(MaxLengthProperty, value);
    }

    private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
    {
        // The toggle reads the stored flag rather than the Entry's real focus, so two taps return
        // it to false. The event task is discarded, which means it is not awaited and its failures
        // are not observed.
        var hasFocus = !(bool)GetValue(HasFocusProperty);
        HasFocus = hasFocus;
        var goalText = hasFocus ? (string)GetValue(TextProperty) : "";
        _ = new DXFitnessProfileSelectionItemViewModel().SendClickEvents("Your story", hasFocus ?"Edit goal":$"{goalText}", "Tap", "Goal", "metabolizePage");
    }
}
