/*
 * Sort button whose caption shows the selected perks sort option and whose active state marks a
 * selection that differs from the default. Sort and DefaultSort are stored in bindable properties
 * that share one change handler. That handler reads both stored values and passes them to the
 * write-only setters, which update the inner view's text and IsActive.
 */
using System.Windows.Input;
using LORVINOR.Forms.DX.Perks.Models;
using BradeNor.CustomControls;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class SortButton : ContentView
{
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create("Command", typeof(ICommand), typeof(SortButton));

    public SortButton()
    {
        InitializeComponent();
    }

    public ICommand Command
    {
        set => View.Command = value;
    }

    /// <summary>
    /// Sort and DefaultSort share the same default, and the handler does not run for defaults, so
    /// the inner view keeps its XAML state until one of them is set.
    /// </summary>
    public static readonly BindableProperty SortProperty =
        BindableProperty.Create(nameof(Sort), typeof(PerksSortOptions), typeof(SortButton), PerksSortOptions.PointsCostLowestFirst, propertyChanged: PropertyChanged);

    public static readonly BindableProperty DefaultSortProperty =
        BindableProperty.Create(nameof(DefaultSort), typeof(PerksSortOptions), typeof(SortButton), PerksSortOptions.PointsCostLowestFirst, propertyChanged: PropertyChanged);

    /// <summary>
    /// Assigning this setter from code changes only the text; it does not store into SortProperty.
    /// </summary>
    public PerksSortOptions Sort
    {
        // Any enum value other than the five listed throws ArgumentOutOfRangeException.
        set => View.Text = value switch
        {
            PerksSortOptions.PointsCostLowestFirst => LocalizationService.Filtering_Sort_Selected,
            PerksSortOptions.PointsCostHighestFirst or PerksSortOptions.EndingSoon => LocalizationService.Filtering_SortCaption_Points,
            PerksSortOptions.StartingSoon => LocalizationService.Filtering_SortCaption_Starts,
            PerksSortOptions.RecentlyAdded => LocalizationService.Filtering_SortCaption_New,
            _ => throw new ArgumentOutOfRangeException(nameof(value))
        };
    }

    public PerksSortOptions DefaultSort
    {
        // Compares against the stored Sort, not the text; for example, Sort EndingSoon with a
        // default of PointsCostLowestFirst makes the button active.
        set => View.IsActive = (PerksSortOptions)GetValue(SortProperty) != value;
    }

    private static void PropertyChanged(BindableObject bindable, object a, object __)
    {
        var instance = (SortButton)bindable;

        // Re-applies both stored values on every change, so updating either property also
        // refreshes the text and the active state.
        instance.Sort = (PerksSortOptions)instance.GetValue(SortProperty);
        instance.DefaultSort = (PerksSortOptions)instance.GetValue(DefaultSortProperty);
    }
}
