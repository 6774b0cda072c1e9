namespace LORVINOR.Forms.DX.Cards.ViewModels;

/// <summary>
/// A card or row whose controls are tracked for analytics.
/// </summary>
public enum TrackingCard
{
    BiometricScreeningSavedResultsShare
}

/// <summary>
/// The state a tracked control was set to.
/// </summary>
public enum TrackingControl
{
    On,
    Off
}
