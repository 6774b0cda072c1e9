namespace LORVINOR.Forms.Extensions;

public static class ElementExtensions
{
    /// <summary>
    /// The page the element is on, or null while it is on none.
    /// </summary>
    public static Page GetParentPage(this Element element)
    {
        for (var parent = element?.Parent; parent is not null; parent = parent.Parent)
            if (parent is Page page)
                return page;
        return null;
    }
}
