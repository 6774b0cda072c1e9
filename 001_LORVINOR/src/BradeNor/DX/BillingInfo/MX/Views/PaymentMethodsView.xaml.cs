/*
 * A vertical stack layout that forwards whatever collection is bound to ItemsSource into
 * BindableLayout on the element named View, which then builds one child per item.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace BradeNor.DX.BillingInfo.MX.Views;

public partial class PaymentMethodsView : VerticalStackLayout
{
	/// <summary>
	/// The change callback passes each new value to the write-only ItemsSource setter; a null value
	/// is passed on as null.
	/// </summary>
	public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(PaymentMethodsView), propertyChanged: (b, v, n) =>
	{
		if (b is PaymentMethodsView view)
		{
			view.ItemsSource = (IEnumerable)n;
		}
	});

	public IEnumerable ItemsSource { set => BindableLayout.SetItemsSource(View, value); }

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public PaymentMethodsView()
	{
		InitializeComponent();
	}
}
