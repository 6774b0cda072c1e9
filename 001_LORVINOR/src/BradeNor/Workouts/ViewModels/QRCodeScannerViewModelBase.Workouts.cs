/*
 * Resolves the deep-link service from the container whenever a scanner view model is created.
 */
namespace BradeNor.Workouts.ViewModels;

public abstract partial class QRCodeScannerViewModelBase
{
    protected QRCodeScannerViewModelBase()
    {
        qrDeepLinkService = DependencyContainer.Resolve<IQRCodeDeepLinkService>();
    }
}
