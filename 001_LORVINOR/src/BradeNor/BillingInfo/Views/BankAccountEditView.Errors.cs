namespace BradeNor.BillingInfo.Views;

public partial class BankAccountEditView
{
    /// <summary>
    /// Scrolls the page to the first field whose check failed.
    /// </summary>
    public void ScrollToError() => this.ScrollToFirstError();
}

static class FormScrolling
{
    /// <summary>
    /// Scrolls the page the form is on to the form's first error that shows (its labels are its errors).
    /// </summary>
    public static void ScrollToFirstError(this Layout form)
    {
        var error = form.Children.OfType<Label>().FirstOrDefault(label => label.IsVisible && !string.IsNullOrEmpty(label.Text));
        Element scrollView = form;
        while (scrollView is not null and not ScrollView)
            scrollView = scrollView.Parent;
        if (error is not null && scrollView is ScrollView scroll)
            _ = scroll.ScrollToAsync(error, ScrollToPosition.Center, false);
    }
}
