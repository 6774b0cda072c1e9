// Stand-in for CommunityToolkit.Maui's Expander: a header that, when tapped, shows or hides the content.
namespace CommunityToolkit.Maui.Views;

/// <summary>
/// Unlike the toolkit's Expander, this stub has no Direction, Command or ExpandedChanged, so the
/// header always sits above the content and a tap only flips IsExpanded.
/// </summary>
[ContentProperty(nameof(Content))]
public class Expander : VerticalStackLayout
{
    public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander),
        propertyChanged: (bindable, _, _) => ((Expander)bindable).Arrange());

    public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander),
        propertyChanged: (bindable, _, _) => ((Expander)bindable).Arrange());

    public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false,
        BindingMode.TwoWay, propertyChanged: (bindable, _, _) => ((Expander)bindable).OnIsExpandedChanged());

    readonly TapGestureRecognizer _headerTap = new();

    public Expander()
    {
        _headerTap.Tapped += (_, _) => IsExpanded = !IsExpanded;
    }

    public View Header { get => (View)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

    public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

    public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

    void Arrange()
    {
        foreach (var child in Children.OfType<View>())
            child.GestureRecognizers.Remove(_headerTap);
        Children.Clear();
        if (Header is not null)
        {
            Header.GestureRecognizers.Add(_headerTap);
            Children.Add(Header);
        }
        if (Content is not null)
        {
            Content.IsVisible = IsExpanded;
            Children.Add(Content);
        }
    }

    void OnIsExpandedChanged()
    {
        if (Content is not null)
            Content.IsVisible = IsExpanded;
    }
}
