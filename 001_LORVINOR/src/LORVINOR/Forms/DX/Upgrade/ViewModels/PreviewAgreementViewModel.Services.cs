using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public abstract partial class PreviewAgreementViewModel
{
    /// <summary>
    /// An offer's page: the offer, the backend, the dialogs; the check-in's share from the app's services.
    /// </summary>
    protected PreviewAgreementViewModel(BffSingleOffer offer, IPFX pfxService, IDialogService dialogService)
    {
        _offer = offer;
        _pfxService = pfxService;
        _dialogService = dialogService;
        ShareCheckinHelper = DependencyContainer.Resolve<IShareCheckinHelper>();
    }
}
