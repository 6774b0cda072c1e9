using LORVINOR.Forms.Upgrade;
using BradeNor.Resources;

namespace BradeNor.ViewModels;

/// <summary>
/// The popup that tells the member a feature comes with a better plan and, where it may, offers the upgrade.
/// </summary>
public class PromptAndUpgradePopupViewModel
{
    static readonly Dictionary<UpgradeFeatureEnum, string> Messages = new()
    {
        [UpgradeFeatureEnum.DigitalId] = "Your digital ID comes with the Black Card membership.",
    };

    public PopupUpgradeData Data { get; private init; }

    /// <summary>
    /// Whether the popup offers the upgrade, or only tells.
    /// </summary>
    public bool OffersUpgrade { get; private init; }

    public static Task<PromptAndUpgradePopupViewModel> CreatePopupFromFeature(UpgradeFeatureEnum feature, bool offersUpgrade) =>
        Task.FromResult(new PromptAndUpgradePopupViewModel
        {
            Data = new PopupUpgradeData { Title = Strings.UpgradeToBC, Message = Messages[feature], EntryPoint = feature.ToString() },
            OffersUpgrade = offersUpgrade
        });
}
