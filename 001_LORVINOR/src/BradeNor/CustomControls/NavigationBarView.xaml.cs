/*
 * Navigation bar that shows its ToolbarItems in ItemsLayout and copies them onto the parent page.
 * Static handlers push bar settings such as titles, title colours and the chevron onto a
 * ContentPageBase. RefreshToolbarItems rebuilds the layout from the whole collection, and between
 * refreshes OnToolbarItemAdded appends items as they arrive. An item contributes its Content when
 * that is a View, or the inner Content of a ToolbarItemView; any other item is left out of the
 * layout.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.Extensions;
using BradeNor.CustomControls.NavigationBar;
using BradeNor.Extensions;
using Application = Microsoft.Maui.Controls.Application;
using Color = Microsoft.Maui.Graphics.Color;

namespace BradeNor.CustomControls;

public partial class NavigationBarView : Grid
{
    #region Properties

    public NavigationBarView()
    {
        InitializeComponent();

        SizeChanged += VisualElement_OnSizeChanged;
    }

    /// <summary>
    /// Runs on every size change; only toolbar items the page does not already hold are added.
    /// </summary>
    private void VisualElement_OnSizeChanged(object sender, EventArgs e)
    {
        var page = this.GetParentPage();
        ToolbarItems?.ForEach(_ =>
        {
            // When no parent page is found, the test becomes null == false, which is false, so
            // nothing is added.
            if (page?.ToolbarItems.Contains(_) == false)
                page.ToolbarItems.Add(_);
        });
    }

    public void RefreshToolbarItems()
    {
        // Detaching before attaching again keeps exactly one subscription, however often a refresh
        // runs.
        this.ToolbarItems.CollectionChanged -= OnToolbarItemAdded;

        ItemsLayout.Clear();
        ToolbarItems?.ForEach(_ =>
        {
            if (_.Content is View view)
                ItemsLayout.Add(view);
            else if (_.Content is ToolbarItemView itemView)
                ItemsLayout.Add(itemView.Content);
        });

        this.ToolbarItems.CollectionChanged += OnToolbarItemAdded;
    }

    private void OnToolbarItemAdded(object sender, ElementEventArgs e)
    {
        if (e.Element is ToolbarItem { Content: View view })
            ItemsLayout.Add(view);
        else if (e.Element is ToolbarItem { Content: ToolbarItemView itemView })
            ItemsLayout.Add(itemView.Content);
    }
    #endregion

    #region BindablePropertyHandlers
    private static void OnShowLeftChevronChanged(ContentPageBase page, bool value) => page.ShowLeftChevron = value;

    private static void OnLeftStackTitleColorChanged(ContentPageBase page, Color value) => page.LeftStackTitleColor = value;

    private static void OnLeftStackTitleChanged(ContentPageBase page, string value) => page.LeftStackTitle = value;

    private static void OnToolbarTitleColorChanged(ContentPageBase page, Color value) => page.ToolbarTitleColor = value;

    private static void OnToolbarTitleChanged(ContentPageBase page, string value) => page.ToolbarTitle = value;

    /// <summary>
    /// A value that is not a LeftNavigationBarItems sets the page's LeftToolbarItems to null.
    /// </summary>
    private static void OnLeftToolbarItemsChanged(ContentPageBase page, object value) => page.LeftToolbarItems = value as LeftNavigationBarItems;
    #endregion
}
