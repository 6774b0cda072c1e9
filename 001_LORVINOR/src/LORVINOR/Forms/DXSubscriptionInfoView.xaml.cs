/*
 * Shows a title and a price through two bindable properties that a parent page binds, each
 * defaulting to null with one-way binding.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms;

public partial class DXSubscriptionInfoView
{
    public static readonly BindableProperty TitleProperty;

    public static readonly BindableProperty PriceProperty;

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => SetValue(TitleProperty, value);
    }

    public string Price
    {
        get => (string)GetValue(PriceProperty);
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => SetValue(PriceProperty, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DXSubscriptionInfoView()
    {
        InitializeComponent();
    }

    static DXSubscriptionInfoView()
    {
        // The static constructor registers both properties before any instance exists, and the
        // wrappers above read and write them through GetValue and SetValue. The registered names
        // match the wrapper names, which XAML bindings rely on.
        TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(DXSubscriptionInfoView), null, BindingMode.OneWay, null, null, null, null, null);
       PriceProperty = BindableProperty.Create("Price", typeof(string), typeof(DXSubscriptionInfoView), null, BindingMode.OneWay, null, null, null, null, null);
    }
}
