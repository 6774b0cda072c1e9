/*
 * Titled vertical layout that mirrors its Items collection into the SubStack child. Adds, removes,
 * replacements and resets on Items are applied to SubStack's children by the change handler, which
 * keeps them at the same positions.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms;

public partial class DXTitledStackView : VerticalStackLayout
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(DXTitledStackView));
    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, string.IsNullOrEmpty(value) ? "" : value); }

    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof(Items), typeof(ObservableCollection<View>), typeof(DXTitledStackView));
    /// <summary>
    /// Backed by the collection created in the constructor, not by ItemsProperty.
    /// </summary>
    public ObservableCollection<View> Items { get; private set; }

    public DXTitledStackView()
    {
        InitializeComponent();

        // Created after InitializeComponent, so SubStack exists before any change is handled.
        Items = new ObservableCollection<View>();
        Items.CollectionChanged += ItemsChangedHandler;
    }

    private void ItemsChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            // A Reset removes every child at once, since Reset events carry no list of old items.
            SubStack.Children.Clear();
        }

        // A Replace or Move carries both new and old items, so the removals are handled first and
        // the additions after.
        if (e.OldItems is not null)
        {
            foreach (var item in e.OldItems)
            {
                // Views not currently in SubStack are skipped, so removing one that is already
                // gone does nothing.
                if (item is View control && SubStack.Children.Contains(control))
                {
                    SubStack.Children.Remove(control);
                }
            }
        }

        if (e.NewItems is not null)
        {
            // Insertion starts at the event's index and advances for every item, even skipped
            // ones, keeping positions in step with Items. For example, adding two views at index 3
            // places them at 3 and 4.
            int index = e.NewStartingIndex;
            foreach (var item in e.NewItems)
            {
                if (item is View control && !SubStack.Children.Contains(control))
                {
                    SubStack.Children.Insert(index, control);
                }
                index++;
            }
        }
    }
}
