namespace BradeNor.Resources;

internal partial class Strings {
    
    internal static string Recovery {
        get {
            return ResourceManager.GetString("Recovery", resourceCulture);
        }
    }
    
    internal static string CyclingText {
        get {
            return ResourceManager.GetString("CyclingText", resourceCulture);
        }
    }
    
    internal static string ActivitiesDurationRequiredMessage {
        get {
            return ResourceManager.GetString("ActivitiesDurationRequiredMessage", resourceCulture);
        }
    }
    
    internal static string ActivitiesCaloriesRequiredMessage {
        get {
            return ResourceManager.GetString("ActivitiesCaloriesRequiredMessage", resourceCulture);
        }
    }
    
    internal static string ActivityHistory_FirstMonthMember {
        get {
            return ResourceManager.GetString("ActivityHistory_FirstMonthMember", resourceCulture);
        }
    }
}
