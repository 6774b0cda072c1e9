namespace LORVINOR.Utilities
{
    /// <summary>
    /// The screen's brightness, between 0 and 1.
    /// </summary>
    public interface IBrightnessService
    {
        float CurrentBrightness { get; }

        float DefaultBrightness { get; }

        void SetBrightness(float brightness);
    }
}
