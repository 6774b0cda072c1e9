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

    internal static string SupportRequestInvalidEmail {
        get {
            return ResourceManager.GetString("SupportRequestInvalidEmail", resourceCulture);
        }
    }

    internal static string RequiredField_RequestType {
        get {
            return ResourceManager.GetString("RequiredField_RequestType", resourceCulture);
        }
    }

    internal static string RequiredField_IssueDescription {
        get {
            return ResourceManager.GetString("RequiredField_IssueDescription", resourceCulture);
        }
    }

    internal static string SupportRequestTypeTitle {
        get {
            return ResourceManager.GetString("SupportRequestTypeTitle", resourceCulture);
        }
    }

    internal static string SupportRequestIssuePlaceholder {
        get {
            return ResourceManager.GetString("SupportRequestIssuePlaceholder", resourceCulture);
        }
    }

    internal static string SupportRequestSendText {
        get {
            return ResourceManager.GetString("SupportRequestSendText", resourceCulture);
        }
    }

    internal static string SupportRequestTypeAppIssue {
        get {
            return ResourceManager.GetString("SupportRequestTypeAppIssue", resourceCulture);
        }
    }

    internal static string SupportRequestTypeMembershipOrBilling {
        get {
            return ResourceManager.GetString("SupportRequestTypeMembershipOrBilling", resourceCulture);
        }
    }

    internal static string SupportRequestTypePurchaseOrTrial {
        get {
            return ResourceManager.GetString("SupportRequestTypePurchaseOrTrial", resourceCulture);
        }
    }

    internal static string SupportRequestTypeOther {
        get {
            return ResourceManager.GetString("SupportRequestTypeOther", resourceCulture);
        }
    }
}
