namespace LORVINOR.Forms.DX.Upgrade.Models;

public partial class BenefitModel
{
    /// <summary>
    /// A row built from what it says, field by field.
    /// </summary>
    public BenefitModel()
    {
    }

    /// <summary>
    /// The amenity's name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Whether the member's membership includes the amenity.
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    /// What an upgrade says of the amenity (how many sessions it brings, or that it is the upgrade's alone).
    /// </summary>
    public string UpgradeMembershipsText { get; set; }

    /// <summary>
    /// The note marker of the amenity ("1*", "2*") that points at a note under the list.
    /// </summary>
    public string Notes { get; set; }

    /// <summary>
    /// Whether the amenity's own part (the guest pass of a guest amenity) is open to the member.
    /// </summary>
    public bool IsSubAmenityActive { get; set; } = true;
}

/// <summary>
/// The names of the amenities the membership pages treat apart.
/// </summary>
public static class AmenityConsts
{
    public const string GuestPass = "Guest Pass";
    public const string BlackCardGuest = "Black Card Guest";
    public const string PersonalTrainingToolkit = "Personal Training Toolkit";
    public const string PersonalTrainingAdvanced = "Personal Training Advanced";
    public const string PersonalTrainingBasic = "Personal Training Basic";
    public const string Mirror = "Mirror";
    public const string TopNotch = "Top Notch";
}
