namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile;

/// <summary>
/// Whether the member is typing a measurement (their height or weight) in, or sees it.
/// </summary>
public enum PhysicalMeasurementState
{
    Viewing,
    Typing
}
