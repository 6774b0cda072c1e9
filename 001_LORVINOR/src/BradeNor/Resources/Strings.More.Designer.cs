namespace BradeNor.Resources;

internal partial class Strings {

    internal static string SettingsDeleteCustomerPageTitle {
        get {
            return ResourceManager.GetString("SettingsDeleteCustomerPageTitle", resourceCulture);
        }
    }

    internal static string SettingsDeleteCustomerAlertDescription {
        get {
            return ResourceManager.GetString("SettingsDeleteCustomerAlertDescription", resourceCulture);
        }
    }

    internal static string SettingsDeleteCustomerAlertConfirmationTitle {
        get {
            return ResourceManager.GetString("SettingsDeleteCustomerAlertConfirmationTitle", resourceCulture);
        }
    }

    internal static string SettingsDeleteCustomerAlertConfirmationDescription {
        get {
            return ResourceManager.GetString("SettingsDeleteCustomerAlertConfirmationDescription", resourceCulture);
        }
    }

    internal static string LanguageSelectorChangeTitle {
        get {
            return ResourceManager.GetString("LanguageSelectorChangeTitle", resourceCulture);
        }
    }

    internal static string LanguageSelectorConfirmationTitle {
        get {
            return ResourceManager.GetString("LanguageSelectorConfirmationTitle", resourceCulture);
        }
    }

    internal static string ChangeCountryRegionTitle {
        get {
            return ResourceManager.GetString("ChangeCountryRegionTitle", resourceCulture);
        }
    }

    internal static string ChangeCountryRegionMessageFormat {
        get {
            return ResourceManager.GetString("ChangeCountryRegionMessageFormat", resourceCulture);
        }
    }

    internal static string SettingsShareLabDataText {
        get {
            return ResourceManager.GetString("SettingsShareLabDataText", resourceCulture);
        }
    }
}
