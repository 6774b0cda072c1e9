namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

/// <summary>
/// The perks in a list the member filters and sorts.
/// </summary>
public partial class PerksFilterAndSortPage
{
    public PerksFilterAndSortPage()
    {
        InitializeComponent();
    }
}

public static class PageCreationExtensions
{
    public static TPage CreatePage<TPage>(this Page page) where TPage : Page, new() => new();
}
