/*
 * A vertical stack layout that shows the next payment. Each of its four bindable properties sends
 * its new value to a write-only setter, which updates labels declared in the XAML. Only the date
 * setter also changes visibility, showing or hiding the title and due-on labels together.
 */
using System.Runtime.CompilerServices;

namespace BradeNor.DX.BillingInfo;

public partial class NextPaymentInfoView : VerticalStackLayout
{
	public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(NextPaymentInfoView), propertyChanged: (b, v, n) =>
	{
		if (b is NextPaymentInfoView view)
		{
			view.Title = (string)n;
		}
	});
	public static readonly BindableProperty PaymentNextDueProperty = BindableProperty.Create(nameof(PaymentNextDue), typeof(decimal?), typeof(NextPaymentInfoView), propertyChanged: (b, v, n) =>
	{
		if (b is NextPaymentInfoView view)
		{
			view.PaymentNextDue = (decimal?)n;
		}
	});
	public static readonly BindableProperty PaymentNextDateProperty = BindableProperty.Create(nameof(PaymentNextDate), typeof(DateTime?), typeof(NextPaymentInfoView), propertyChanged: (b, v, n) =>
	{
		if (b is NextPaymentInfoView view)
		{
			view.PaymentNextDate = (DateTime?)n;
		}
	});
	public static readonly BindableProperty IsDigitalProperty = BindableProperty.Create(nameof(IsDigital), typeof(bool), typeof(NextPaymentInfoView), propertyChanged: (b, v, n) =>
	{
		if (b is NextPaymentInfoView view)
		{
			view.IsDigital = (bool)n;
		}
	});

	public string Title { set => TitleLabel.Text = value; }

	/// <summary>
	/// The amount is formatted as currency with two decimals in the current culture, so 12.5 shows
	/// as $12.50 under en-US; null clears the label.
	/// </summary>
	public decimal? PaymentNextDue { set => AmountLabel.Text = value?.ToString("C2"); }

	public DateTime? PaymentNextDate
	{
		set
		{
			// A non-null date such as 7 March 2025 shows as 3/7/2025 under en-US; a null date
			// clears the label and hides both the title and the due-on labels.
			DateLabel.Text = value?.ToString("M/d/yyyy");
			TitleLabel.IsVisible = value != null;
			DueOnLabel.IsVisible = value != null;
		}
	}

	public bool IsDigital
	{
		set
		{
			// The two labels are always set to opposite visibility, so exactly one of them shows.
			DigitalLabel.IsVisible = value;
			NonDigitalLabel.IsVisible = !value;
		}
	}

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public NextPaymentInfoView()
	{
		InitializeComponent();
	}
}
