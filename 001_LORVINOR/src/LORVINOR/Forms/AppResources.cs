/*
 * Forwards each text to the generated string resources, so every read returns the resource for the
 * culture in use at that moment. Most go through typed properties; the last four look up a key at
 * run time.
 */
namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's texts that the forms' checks show, from its string resources.
    /// </summary>
    public static partial class AppResources
    {
        public static string ErrorNameRequired => BradeNor.Resources.Strings.ErrorNameRequired;
        public static string ISO_20022_Name_Validation_Error => BradeNor.Resources.Strings.ISO_20022_Name_Validation_Error;
        public static string ErrorPromptForCardNumbers => BradeNor.Resources.Strings.ErrorPromptForCardNumbers;
        public static string ErrorInvalidCardNumber => BradeNor.Resources.Strings.ErrorInvalidCardNumber;
        public static string ErrorPromptForMonth => BradeNor.Resources.Strings.ErrorPromptForMonth;
        public static string ErrorPromptForYear => BradeNor.Resources.Strings.ErrorPromptForYear;
        public static string ErrorPromptForExpires => BradeNor.Resources.Strings.ErrorPromptForExpires;
        public static string ErrorInvalidExpires => BradeNor.Resources.Strings.ErrorInvalidExpires;
        public static string ErrorPromptForSecurityCode => BradeNor.Resources.Strings.ErrorPromptForSecurityCode;
        public static string ErrorInvalidSecurityCode => BradeNor.Resources.Strings.ErrorInvalidSecurityCode;
        public static string ErrorPromptForCardPostalCode => BradeNor.Resources.Strings.ErrorPromptForCardPostalCode;
        public static string Title_FormError => BradeNor.Resources.Strings.Title_FormError;
        public static string Message_RequiredFormFields => BradeNor.Resources.Strings.Message_RequiredFormFields;
        /// <summary>
        /// Ok and OK return the same resource.
        /// </summary>
        public static string Ok => BradeNor.Resources.Strings.OK;
        /// <summary>
        /// Its resource is General_GoToSettingsText.
        /// </summary>
        public static string SettingsCapital => BradeNor.Resources.Strings.General_GoToSettingsText;
        public static string NotNow => BradeNor.Resources.Strings.NotNow;
        public static string OK => BradeNor.Resources.Strings.OK;
        /// <summary>
        /// The key is the property's own name via nameof, so renaming the property changes the key
        /// looked up; an unknown key gives null rather than a build error.
        /// </summary>
        public static string Error_UnsavedChanges => BradeNor.Resources.Strings.ResourceManager.GetString(nameof(Error_UnsavedChanges));
        public static string UnsavedChangesMessage => BradeNor.Resources.Strings.ResourceManager.GetString(nameof(UnsavedChangesMessage));
        public static string DiscardChanges => BradeNor.Resources.Strings.ResourceManager.GetString(nameof(DiscardChanges));
        public static string Cancel => BradeNor.Resources.Strings.ResourceManager.GetString(nameof(Cancel));
    }
}
