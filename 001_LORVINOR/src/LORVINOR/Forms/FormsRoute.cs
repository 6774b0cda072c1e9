namespace LORVINOR.Forms
{
    /// <summary>
    /// The pages a view model opens by route.
    /// </summary>
    public enum FormsRoute
    {
        BillHistoryDetails
    }

    /// <summary>
    /// Makes the page of a route.
    /// </summary>
    public static class FormsRouteBuilder
    {
        public static Page Create(FormsRoute route) => route switch
        {
            FormsRoute.BillHistoryDetails => new BradeNor.BillingInfo.Views.PaymentHistoryDetailsPage(),
            _ => throw new ArgumentOutOfRangeException(nameof(route))
        };
    }

    /// <summary>
    /// Moves to a page on the shown navigation stack.
    /// </summary>
    public static class NavigationEvent
    {
        public static Task MoveTo(Page page) => Shell.Current.Navigation.PushAsync(page);
    }
}
