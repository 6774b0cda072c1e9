using System.Globalization;
using System.Windows.Input;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

/// <summary>
/// The height edit page: the height typed in the unit picked (the one typed converted when the unit
/// changes), kept by the backend.
/// </summary>
public partial class DXHeightViewModel
{
    InfoCardEditModel _infoCardEditModel;
    string _heightStr;
    string _infoCardMessage;
    bool _isLoadingInConversion;

    public DXHeightViewModel()
    {
        var heightUnit = MemberProfile?.FitnessProfile.Height is null ? DefaultHeightUnits : MemberProfile.FitnessProfile.HeightUnits;
        ServiceRequests = new HeightServiceRequests(MemberProfile?.FitnessProfile.Height, heightUnit);
        InfoCardEditModel = new InfoCardEditModel { HeightUnit = heightUnit };
        IsDirtyValue = ServiceRequests.GetHeight(heightUnit);
        HeightStr = IsDirtyValue;
        ChangedHandler(HeightStr, heightUnit);
        LoadingStates = LoadingStates.Completed;
        ChangeHeightUnitCommand = new Command<string>(unit =>
        {
            InfoCardEditModel.HeightUnit = Enum.Parse<HeightUnits>(unit);
            SelectedHeightUnit = InfoCardEditModel.HeightUnit;
            HeightStr = InfoCardEditModel.Title;
        });
    }

    public ICommand ChangeHeightUnitCommand { get; }

    public InfoCardEditModel InfoCardEditModel { get => _infoCardEditModel; set => SetProperty(ref _infoCardEditModel, value); }

    public string HeightStr { get => _heightStr; set => SetProperty(ref _heightStr, value); }

    public string InfoCardMessage { get => _infoCardMessage; set => SetProperty(ref _infoCardMessage, value); }

    public bool IsLoadingInConversion { get => _isLoadingInConversion; set => SetProperty(ref _isLoadingInConversion, value); }

    protected HeightServiceRequests ServiceRequests { get; }

    /// <summary>
    /// The height the page opened with, which a typed one is compared with.
    /// </summary>
    protected string IsDirtyValue { get; set; }

    protected bool IsDirty { get; set; }

    protected LoadingStates LoadingStates { get; set; } = LoadingStates.FirstFetch;

    protected double SecondsToWaitAfterTextChange => 0;

    protected override ProfileBuilderStep ProfileBuilderStep => ProfileBuilderStep.Height;

    /// <summary>
    /// Offered only when a saved height exists and its unit differs from the default unit.
    /// </summary>
    protected override bool IsResetButtonEnabled =>
        MemberProfile?.FitnessProfile.Height is not null && MemberProfile.FitnessProfile.HeightUnits != DefaultHeightUnits;

    static bool IsConvertCentimeterValid(string height) =>
        double.TryParse(height, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) && value > 0;

    protected override Task<bool> ResetHandler()
    {
        ResetCard();
        return Task.FromResult(true);
    }

    /// <summary>
    /// A height that is not a number above zero asks for the height again.
    /// </summary>
    protected override async Task<bool> SaveHandler()
    {
        if (!IsConvertCentimeterValid(HeightStr))
        {
            InfoCardMessage = ResourceHelper.Instance.GetString("Lbl_EnterYourHeight", "Enter your height");
            return false;
        }
        var response = await PfxService.SaveFitnessProfile(double.Parse(HeightStr, CultureInfo.InvariantCulture), InfoCardEditModel.HeightUnit, null,
            DefaultWeightUnits, null);
        if (!response.HasValue)
        {
            NotificationRequester.ShowNotificationAlert();
            return false;
        }
        LoadData();
        await MainThread.InvokeOnMainThreadAsync(() => PopModalAsync(true));
        return true;
    }
}
