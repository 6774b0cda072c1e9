namespace LORVINOR.Forms.Behaviors;

/// <summary>
/// A list that opens the item picked clears its selection once the item is opened, so the same item can be picked again.
/// </summary>
public static class ClearSelectionBehavior
{
    public static readonly BindableProperty IsEnabledProperty =
        BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(ClearSelectionBehavior), false, propertyChanged: OnIsEnabledChanged);

    public static bool GetIsEnabled(BindableObject list) => (bool)list.GetValue(IsEnabledProperty);

    public static void SetIsEnabled(BindableObject list, bool value) => list.SetValue(IsEnabledProperty, value);

    static void OnIsEnabledChanged(BindableObject list, object oldValue, object newValue)
    {
        if ((bool)newValue)
            ((SelectableItemsView)list).SelectionChanged += (sender, _) => ((SelectableItemsView)sender).SelectedItem = null;
    }
}
