namespace BradeNor.Resources {
    // The debug pages' strings, over Strings.resx.
    internal partial class Strings {

        internal static string Yes => ResourceManager.GetString("Yes", resourceCulture);

        internal static string No => ResourceManager.GetString("No", resourceCulture);
    }
}
