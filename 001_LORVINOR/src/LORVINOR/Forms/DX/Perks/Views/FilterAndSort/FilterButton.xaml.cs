/*
 * Clickable filter control: assigning Command puts a tap recognizer on View, and FilterCount is
 * stored in a bindable property.
 */
using LORVINOR.Forms.DX.CustomControls;
using System.Windows.Input;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;
public partial class FilterButton : ContentView
{
    /// <summary>
    /// Bindable backing store for FilterCount, with a default of 0.
    /// </summary>
    public static readonly BindableProperty FilterCountProperty =
        BindableProperty.Create(nameof(FilterCount), typeof(int), typeof(FilterButton), 0, propertyChanged: FilterCountPropertyChanged);

    public FilterButton()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Write-only. Each assignment adds a new tap recognizer to View, so recognizers from earlier
    /// assignments stay attached alongside it.
    /// </summary>
    public ICommand Command
    {
        set
        {
            var tapGestureReconizer = new ActionTapGestureRecognizer();
            tapGestureReconizer.Command = value;
            View.GestureRecognizers.Add(tapGestureReconizer);
        }
    }

    public int FilterCount
    {
        set => SetValue(FilterCountProperty, value);
    }

    private static void FilterCountPropertyChanged(BindableObject bindable, object _, object __)
    {
    }
}
