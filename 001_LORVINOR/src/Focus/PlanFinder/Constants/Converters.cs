namespace Focus.PlanFinder.Constants
{
    /// <summary>
    /// The club finder's text formatting.
    /// </summary>
    public static class Converters
    {
        /// <summary>
        /// The place's address as one span, bold where it begins with what the member searched for.
        /// </summary>
        public static FormattedString ToLocationFormattedString(string address, string searchQuery) =>
            new()
            {
                Spans =
                {
                    new Span
                    {
                        Text = address,
                        FontAttributes = !string.IsNullOrWhiteSpace(searchQuery) && address.StartsWith(searchQuery.Trim(), StringComparison.CurrentCultureIgnoreCase)
                            ? FontAttributes.Bold : FontAttributes.None
                    }
                }
            };
    }
}
