/*
 * A list of menu items that also carries a section title, group type and image string, all set
 * once at construction and exposed read-only.
 */
using System.Collections.Generic;

namespace LORVINOR.Forms;

public class MenuGroup : List<MenuItem>
{
    private string title;
    private MenuGroupType groupType;
    private string image;

    public MenuGroup(string title, MenuGroupType groupType, string image)
    {
        this.title = title;
        this.groupType = groupType;
        this.image = image;
    }

    public string Title => title;

    public MenuGroupType GroupType => groupType;

    public string Image => image;
}
