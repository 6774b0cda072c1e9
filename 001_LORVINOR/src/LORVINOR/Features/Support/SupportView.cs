using LORVINOR.Forms;

namespace LORVINOR.Features.Support.ViewModels
{
    /// <summary>
    /// The support page's view model.
    /// </summary>
    public class SupportViewModel : ViewModelBase
    {
    }
}

namespace LORVINOR.Features.Support.Views
{
    /// <summary>
    /// The page where the member gets support, shown with its view model.
    /// </summary>
    public class SupportView : ContentPageBase
    {
        public SupportView(ViewModels.SupportViewModel viewModel)
        {
            Title = BradeNor.Resources.Strings.SupportText;
            BindingContext = viewModel;
        }
    }
}
