namespace BradeNor.Resources;

internal partial class Strings {
    
    internal static string Recovery {
        get {
            return ResourceManager.GetString("Recovery", resourceCulture);
        }
    }
}
