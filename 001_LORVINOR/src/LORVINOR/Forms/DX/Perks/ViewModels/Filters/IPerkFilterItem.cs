/*
 * A perk filter entry whose selection can be read and set.
 */
namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters
{
    public partial interface IPerkFilterItem
    {
        public bool IsSelected { get; set; }
    }
}
