namespace LORVINOR.Core
{
    /// <summary>
    /// The features a page needs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RequiredFeaturesAttribute(params string[] features) : Attribute
    {
        public string[] Features { get; } = features;
    }

    /// <summary>
    /// Names the feature a view belongs to.
    /// </summary>
    public static class AddFeature
    {
        public static readonly BindableProperty FeatureProperty =
            BindableProperty.CreateAttached("Feature", typeof(string), typeof(AddFeature), null);

        public static string GetFeature(BindableObject view) => (string)view.GetValue(FeatureProperty);

        public static void SetFeature(BindableObject view, string value) => view.SetValue(FeatureProperty, value);
    }
}
