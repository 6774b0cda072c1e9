using System.Collections.ObjectModel;

namespace BradeNor.CustomControls
{
    /// <summary>
    /// A toolbar item of the app's navigation bar: a page's toolbar item that also holds the view it shows.
    /// </summary>
    public class ToolbarItem : Microsoft.Maui.Controls.ToolbarItem
    {
        /// <summary>
        /// The view the bar shows for the item: a view, or a ToolbarItemView holding one.
        /// </summary>
        public object Content { get; set; }
    }

    /// <summary>
    /// The toolbar items of a navigation bar; it tells when one is added.
    /// </summary>
    public class NavigationBarItems : Collection<ToolbarItem>
    {
        public event EventHandler<ElementEventArgs> CollectionChanged;

        public void ForEach(Action<ToolbarItem> action)
        {
            foreach (var item in this.ToList())
                action(item);
        }

        protected override void InsertItem(int index, ToolbarItem item)
        {
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, new ElementEventArgs(item));
        }
    }

    public partial class NavigationBarView
    {
        public NavigationBarItems ToolbarItems { get; } = [];
    }
}

namespace BradeNor.CustomControls.NavigationBar
{
    /// <summary>
    /// A toolbar item's view, as a navigation bar shows it.
    /// </summary>
    public class ToolbarItemView
    {
        public View Content { get; set; }
    }

    /// <summary>
    /// The items a page shows at the left of its navigation bar.
    /// </summary>
    public class LeftNavigationBarItems : List<ToolbarItemView>
    {
    }
}
