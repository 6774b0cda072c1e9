/*
 * Shows its Text in a Label that the constructor sets as its Content. The property's change
 * callback copies each new value into that label. If Content were replaced with anything other
 * than a Label, setting Text would throw an InvalidCastException.
 */
namespace PF.UI.SharedViews.TextCells.AllergyDetail;

/// <summary>
/// A line of a form that shows its text.
/// </summary>
public class TextCellEntryWithErrorView : ContentView
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCellEntryWithErrorView), null,
            propertyChanged: (bindable, _, value) => ((Label)((TextCellEntryWithErrorView)bindable).Content).Text = (string)value);

    public TextCellEntryWithErrorView() => Content = new Label();

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
}
