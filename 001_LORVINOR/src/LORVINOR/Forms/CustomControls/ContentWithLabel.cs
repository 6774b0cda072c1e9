namespace LORVINOR.Forms.CustomControls;

/// <summary>
/// A text under its label, the label followed by an icon that a tooltip can be anchored to.
/// </summary>
public class ContentWithLabel : ContentView
{
    public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(ContentWithLabel),
        propertyChanged: (bindable, _, value) => ((ContentWithLabel)bindable)._label.Text = (string)value);

    public static readonly BindableProperty ContentTextProperty = BindableProperty.Create(nameof(ContentText), typeof(string), typeof(ContentWithLabel),
        propertyChanged: (bindable, _, value) => ((ContentWithLabel)bindable)._content.Text = (string)value);

    readonly Label _label = new();
    readonly Label _content = new();

    public ContentWithLabel()
    {
        Content = new VerticalStackLayout
        {
            Children = { new HorizontalStackLayout { Children = { _label, LabelIcon } }, _content }
        };
    }

    public string LabelText
    {
        get => (string)GetValue(LabelTextProperty);
        set => SetValue(LabelTextProperty, value);
    }

    public string ContentText
    {
        get => (string)GetValue(ContentTextProperty);
        set => SetValue(ContentTextProperty, value);
    }

    /// <summary>
    /// The icon beside the label.
    /// </summary>
    public Image LabelIcon { get; } = new();
}
