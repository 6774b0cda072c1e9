using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public abstract partial class BasePerkTileViewModel
{
    protected virtual void InitializeServices()
    {
        _userManager = DependencyContainer.Resolve<IUserManager>();
    }

    public bool IsFeatured { get; set; }

    /// <summary>
    /// A perk the member can't redeem (their plan leaves it out, or a visitor).
    /// </summary>
    public bool Inactive => Perk?.Perk.Item.Inactive ?? false;

    public string DisplayName => Title;

    public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) =>
        new() { ["perk_id"] = Id, ["perk_name"] = Title, ["perk_label"] = PerkLabel, ["position"] = PerkPosition };
}
