/*
 * Home sections that can be told to refresh their data.
 */
namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public interface IHomeSection
    {
        void RefreshData();
    }
}
