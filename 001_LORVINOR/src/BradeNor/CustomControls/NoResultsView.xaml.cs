using LORVINOR.Forms.CustomControls;

namespace BradeNor.CustomControls;

public partial class NoResultsView :
    VerticalStackLayout
{
    /// <summary>
    /// Both default to null and are setter-only, so readers go through GetValue or bindings.
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(NoResultsView));
    public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(nameof(Description), typeof(string), typeof(NoResultsView));

    public NoResultsView() =>
        InitializeComponent();

    public string Title
    {
        set => SetValue(TitleProperty, value);
    }

    public string Description
    {
        set => SetValue(DescriptionProperty, value);
    }
}
