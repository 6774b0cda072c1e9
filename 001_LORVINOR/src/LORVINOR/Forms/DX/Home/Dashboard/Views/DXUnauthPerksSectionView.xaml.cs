/*
 * Builds a perks section layout from bindable properties. Each change to Label, IsShowAllVisible
 * or ShowAllCommand appends a new child view to ContentLayout instead of replacing one, so the
 * children grow with every change. A show-all label combines the newest value with the other
 * bindable property's current value. Two template selectors hold default and empty templates, one
 * for workouts and one for featured perks.
 */
using System.Windows.Input;
using LORVINOR.Forms.DX.Perks.CarouselOrGridPerks;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXUnAuthPerksSectionView : VerticalStackLayout
{
    /// <summary>
    /// The property-changed callback forwards the new value to the setter-only property, where the
    /// child view is built.
    /// </summary>
    public static readonly BindableProperty LabelProperty =
        BindableProperty.Create(nameof(Label), typeof(string), typeof(DXUnAuthPerksSectionView),
            propertyChanged: (view, _, value) => ((DXUnAuthPerksSectionView)view).Label = (string)value);

    public static readonly BindableProperty IsShowAllVisibleProperty =
        BindableProperty.Create(nameof(IsShowAllVisible), typeof(bool), typeof(DXUnAuthPerksSectionView),
            propertyChanged: (view, _, value) => ((DXUnAuthPerksSectionView)view).IsShowAllVisible = (bool)value);

    public static readonly BindableProperty ShowAllCommandProperty = BindableProperty.Create(nameof(ShowAllCommand),
        typeof(ICommand), typeof(DXUnAuthPerksSectionView),
        propertyChanged: (view, _, value) => ((DXUnAuthPerksSectionView)view).ShowAllCommand = (ICommand)value);

    public DXUnAuthPerksSectionView() => InitializeComponent();

    public string Label
    {
        set => ContentLayout.Add(new DXSectionLabelView(value));
    }

    public bool IsShowAllVisible
    {
        // Reads the command back from its bindable property, so the label gets whatever command
        // has been bound so far, possibly none.
        set => ContentLayout.Add(new DXShowAllLabelView(state: value, command: (ICommand)GetValue(ShowAllCommandProperty)));
    }

    public ICommand ShowAllCommand
    {
        // Pairs the new command with the current IsShowAllVisible value, which is false until that
        // property is set.
        set => ContentLayout.Add(new DXShowAllLabelView(state: (bool)GetValue(IsShowAllVisibleProperty), command: value));
    }
}

public partial class DXWorkoutTemplateSelector : DataTemplateSelector
{
    DataTemplate _defaultTemplate;
    DataTemplate _emptyTemplate;

    public DataTemplate DefaultTemplate
    {
        set => _defaultTemplate = value;
    }

    public DataTemplate EmptyTemplate
    {
        set => _emptyTemplate = value;
    }
}

public partial class FeaturedPerksTileSelector : DataTemplateSelector
{
    DataTemplate _defaultTemplate;
    DataTemplate _emptyTemplate;

    public DataTemplate DefaultTemplate
    {
        set => _defaultTemplate = value;
    }

    public DataTemplate EmptyTemplate
    {
        set => _emptyTemplate = value;
    }
}
