namespace BradeNor.Resources {
    // The membership's and its upgrades' strings, over Strings.resx.
    internal partial class Strings {

        internal static string BCBanner_BecomeABusinessCustomer => ResourceManager.GetString("BCBanner_BecomeABusinessCustomer", resourceCulture);
    }
}
