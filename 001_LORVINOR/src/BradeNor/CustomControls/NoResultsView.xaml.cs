/*
 * Code-behind for a vertical stack that loads its XAML layout and exposes Title and Description as
 * string properties. Both are backed by BindableProperty fields, so they can be bound or styled.
 */
using LORVINOR.Forms.CustomControls;

namespace BradeNor.CustomControls;

public partial class NoResultsView :
    VerticalStackLayout
{
    /// <summary>
    /// Both default to null.
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(NoResultsView));
    public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(nameof(Description), typeof(string), typeof(NoResultsView));

    public NoResultsView() =>
        InitializeComponent();

    /// <summary>
    /// Bindings set values through SetValue and bypass these wrappers, so logic added to a setter
    /// would not run for bound values.
    /// </summary>
    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }
}
