// Stand-in for MPowerKit.VirtualizeListView: a list built on MAUI's CollectionView (so the stand-in
// screen shows its items), and the cell base its item views use.
namespace MPowerKit.VirtualizeListView;

public class VirtualizeListView : CollectionView
{
    public static readonly BindableProperty RemainingThresholdProperty = BindableProperty.Create(nameof(RemainingThreshold), typeof(int), typeof(VirtualizeListView), -1,
        propertyChanged: (bindable, _, value) => ((VirtualizeListView)bindable).RemainingItemsThreshold = (int)value);

    /// <summary>How many items may remain below the view before more are asked for.</summary>
    public int RemainingThreshold { get => (int)GetValue(RemainingThresholdProperty); set => SetValue(RemainingThresholdProperty, value); }

    /// <summary>Builds the shown items again from the items source.</summary>
    public void ReloadData()
    {
        var items = ItemsSource;
        ItemsSource = null;
        ItemsSource = items;
    }
}

public class VirtualizeCollectionView : VirtualizeListView
{
}

public class VirtualizeListViewCell : ContentView
{
    /// <summary>Runs when the cell is shown for an item (again, when it is recycled).</summary>
    protected virtual void OnAppearing()
    {
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext is not null)
            OnAppearing();
    }
}
