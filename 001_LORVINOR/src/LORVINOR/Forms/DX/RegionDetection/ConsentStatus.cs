namespace LORVINOR.Forms.DX.RegionDetection;

/// <summary>
/// What a region allows a member to consent to: on, off (prohibited), or nothing to configure.
/// </summary>
public enum ConsentStatus
{
    On,
    Off,
    NotConfigurable
}
