namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters
{
    public interface IPerkFilterItem
    {
        public bool IsSelected { get; set; }
    }
}
