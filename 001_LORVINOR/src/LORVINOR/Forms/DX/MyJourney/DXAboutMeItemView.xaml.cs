/*
 * Bordered item view showing an icon and a label whose text is EmptyTitle while Value is null or
 * empty and Title otherwise. The label is recomputed from the current values of all three
 * properties, so they can be set in any order.
 */
using BradeNor.CustomControls;
using BradeNor.Utilities;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXAboutMeItemView : ExtendedBorder
{
    public static readonly BindableProperty EmptyTitleProperty =
        BindableProperty.Create(nameof(EmptyTitle), typeof(string), typeof(DXAboutMeItemView), propertyChanged: OnValuePropertyChanged);

    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(DXAboutMeItemView), propertyChanged: OnValuePropertyChanged);

    /// <summary>
    /// Value, Title and EmptyTitle share this change handler, so changing any of them refreshes
    /// MainLabel.
    /// </summary>
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(string), typeof(DXAboutMeItemView), propertyChanged: OnValuePropertyChanged);

    public DXAboutMeItemView()
    {
        InitializeComponent();

        // Points the inner View's bindings at this control, so the XAML can bind to its
        // properties.
        View.BindingContext = this;

        // Applies the label rule once for the default property values, because no change callback
        // fires until a property is actually set.
        OnValuePropertyChanged(this, Value, Value);
    }

    public string EmptyTitle { private get => (string)GetValue(EmptyTitleProperty); set => SetValue(EmptyTitleProperty, value); }

    public string Title { private get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    public string Value { private get => (string)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

    public static void OnValuePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not DXAboutMeItemView view)
            return;

        // Reads all three properties from the control instead of using oldvalue or newvalue,
        // because the changed property may be Title or EmptyTitle rather than Value.
        view.MainLabel.Text = view.Value.IsNullOrEmpty() ? view.EmptyTitle : view.Title;
    }

    public ImageSource Icon
    {
        set => IconImage.Source = value;
    }
}
