namespace LORVINOR.Core
{
    /// <summary>
    /// The app's extended properties (feature flags), which the debug pages list.
    /// </summary>
    public interface IExtendedPropertyService
    {
        FeatureToggles FeatureToggles { get; }

        Task<ExtendedPropertyResult<FeatureToggles>> GetFeatureFlagsAsync();
    }
}
