using System.Windows.Input;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

public partial class DXBlackCardGuestPassUnlockViewModel
{
    /// <summary>
    /// The guest this page is for, and what the list does when they are deleted here.
    /// </summary>
    public void SetViewData(BlackCardGuestModel guestModel, Action<BlackCardGuestModel> onDeleteCallback)
    {
        _guestModel = guestModel;
        _onDeleteCallback = onDeleteCallback;
        BarCode = guestModel.Id;
        BarCodeIsEmpty = string.IsNullOrEmpty(guestModel.Id);
        GuestDisplayName = $"{guestModel.FirstName} {guestModel.LastName}";
    }

    /// <summary>
    /// The guest pass's code, drawn as the QR code the front desk scans.
    /// </summary>
    public ImageSource QRCode => BarCodeIsEmpty ? null : ImageSource.FromStream(() => new MemoryStream(DependencyService.Get<IQrCodeGenerator>().CreateDefaultKeytag(BarCode)));

    /// <summary>
    /// Closes the page and leaves the guest as they are.
    /// </summary>
    public ICommand CloseCommand => new Command(async () => await PopModalAsync(null));
}

/// <summary>
/// The guest's barcode, shown before the member unlocks the guest pass: unlocking answers true, closing
/// answers false.
/// </summary>
public class DXBlackCardGuestPassBarcodeViewModel : ViewModelBase
{
    public DXBlackCardGuestPassBarcodeViewModel(LORVINOR.Core.IPFX pfxService, string barCode, string barCodeSubTitle, BlackCardGuestModel guestModel)
    {
        BarCode = barCode;
        BarCodeSubTitle = barCodeSubTitle;
        GuestModel = guestModel;
        UnlockCommand = new Command(async () => await PopModalAsync(true));
        CloseCommand = new Command(async () => await PopModalAsync(false));
    }

    public string BarCode { get; }

    public string BarCodeSubTitle { get; }

    public BlackCardGuestModel GuestModel { get; }

    public ImageSource QRCode => ImageSource.FromStream(() => new MemoryStream(DependencyService.Get<IQrCodeGenerator>().CreateDefaultKeytag(BarCode)));

    public ICommand UnlockCommand { get; }

    public ICommand CloseCommand { get; }
}
