/*
 * Carries a popup list's title, right-arrow flag and items, all set from outside.
 */
using System.Collections.Generic;

namespace LORVINOR.Forms.DX;

public class DXListPopupModel
{
    public string Title { set; private get; }
    public bool HasRightArrow { set; private get; }
    public List<DXPopupListItemModel> Items { set; private get; }
}
