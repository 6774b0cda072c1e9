namespace LORVINOR.Core
{
    /// <summary>
    /// Where the member last navigated to, for breadcrumbs.
    /// </summary>
    public static class RouteHistory
    {
        public static RouteEntry NavigatedTo { get; set; }

        /// <summary>
        /// Set while the member is on the pages that add a bank account through the bank-linking flow.
        /// </summary>
        public static bool IsOnAddPlaidBankAccountPages { get; set; }
    }

    /// <summary>
    /// A page the member navigated to, and the stack of pages under it.
    /// </summary>
    public record RouteEntry(string Name, IReadOnlyList<string> Path);
}
