/*
 * Lets a ContentPageBase remove a page through its own Navigation.
 */
using LORVINOR.Forms;

namespace BradeNor;

public static partial class ContentPageExtensions
{
    public static void RemovePage(this ContentPageBase contentPageBase, Page page)
    {
        contentPageBase.Navigation.RemovePage(page);
    }
}
