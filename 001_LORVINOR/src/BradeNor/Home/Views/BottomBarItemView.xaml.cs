
/*
 * Bottom navigation bar item whose label text, icon and label colour follow four bindable
 * properties. All four share one change callback, which rebuilds every element and the
 * accessibility setup. Only Title has a getter, and UpdateElements reads all four values through
 * GetValue.
 */
namespace BradeNor.Home.Views;

public partial class BottomBarItemView : VerticalStackLayout
{
    public static readonly BindableProperty IsSelectedProperty =
        BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(BottomBarItemView), false, propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(BottomBarItemView), null, propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty UnselectedIconProperty =
        BindableProperty.Create(nameof(UnselectedIcon), typeof(ImageSource), typeof(BottomBarItemView), null, propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty SelectedIconProperty =
        BindableProperty.Create(nameof(SelectedIcon), typeof(ImageSource), typeof(BottomBarItemView), null, propertyChanged: OnPropertyChanged);

    public BottomBarItemView()
    {
        InitializeComponent();
    }

    public bool IsSelected
    {
        set => SetValue(IsSelectedProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public ImageSource UnselectedIcon
    {
        set => SetValue(UnselectedIconProperty, value);
    }

    public ImageSource SelectedIcon
    {
        set => SetValue(SelectedIconProperty, value);
    }

    private static void OnPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        BottomBarItemView bottomBarItemView = (BottomBarItemView)bindable;

        bottomBarItemView.UpdateElements();
    }

    /// <summary>
    /// Rebuilds every element from the current values, whichever property changed. For example,
    /// IsSelected true shows SelectedIcon with BrandPrimary text, and false shows UnselectedIcon
    /// with BrandSecondary text.
    /// </summary>
    private void UpdateElements()
    {
        Label.Text = (string)GetValue(TitleProperty);
        Icon.AnimationSource = (bool)GetValue(IsSelectedProperty) ? (ImageSource)GetValue(SelectedIconProperty) : (ImageSource)GetValue(UnselectedIconProperty);
        Label.TextColor = (bool)GetValue(IsSelectedProperty) ? ColorsMAUI.BrandPrimary : ColorsMAUI.BrandSecondary;
        A11YHelper.SetupA11YButton(View, false);
        // Accessibility gets the title as its text along with the current selected state.
        A11YHelper.SetupA11YProperties(View, true, (string)GetValue(TitleProperty), null, null, (bool)GetValue(IsSelectedProperty));
    }
}
