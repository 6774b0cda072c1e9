namespace LORVINOR.Forms;

/// <summary>
/// What the page's navigation bar shows: its title, the title at its left, and the items there.
/// </summary>
public partial class ContentPageBase
{
    public bool ShowLeftChevron { get; set; }

    public Color LeftStackTitleColor { get; set; }

    public string LeftStackTitle { get; set; }

    public Color ToolbarTitleColor { get; set; }

    public string ToolbarTitle { get; set; }

    public BradeNor.CustomControls.NavigationBar.LeftNavigationBarItems LeftToolbarItems { get; set; }
}
