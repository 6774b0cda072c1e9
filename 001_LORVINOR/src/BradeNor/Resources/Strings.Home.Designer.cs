namespace BradeNor.Resources;

internal partial class Strings {
    
    internal static string DialogTextLogout {
        get {
            return ResourceManager.GetString("DialogTextLogout", resourceCulture);
        }
    }
    
    internal static string Menu {
        get {
            return ResourceManager.GetString("Menu", resourceCulture);
        }
    }
}
