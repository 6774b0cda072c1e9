/*
 * Info card view that loads its XAML and exposes a bindable IsEntryFocused flag, false by default,
 * for the parent or bindings to set.
 */
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class InfoCardView
{
    public static readonly BindableProperty IsEntryFocusedProperty =
        BindableProperty.Create(nameof(IsEntryFocused), typeof(bool), typeof(InfoCardView), false);

    public InfoCardView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Write-only from code; the value is read back only through IsEntryFocusedProperty.
    /// </summary>
    public bool IsEntryFocused
    {
        set => SetValue(IsEntryFocusedProperty, value);
    }
}
