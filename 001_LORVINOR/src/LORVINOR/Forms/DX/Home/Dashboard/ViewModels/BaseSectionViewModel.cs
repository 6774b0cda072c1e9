
/*
 * Base for dashboard sections, each subclass deciding whether it is visible.
 */
namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public abstract class BaseSectionViewModel : ViewModelBase
    {
        public abstract bool IsVisible { get; }
    }
}
