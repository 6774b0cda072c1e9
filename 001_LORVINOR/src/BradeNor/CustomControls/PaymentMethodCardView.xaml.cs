/*
 * Selectable payment card whose IsSelected switches the border stroke between two palette colours.
 * Errors during construction are recorded rather than thrown.
 */
using BradeNor.Logging;
using Color = Microsoft.Maui.Graphics.Color;

namespace BradeNor.CustomControls;

public partial class PaymentMethodCardView : BaseCardView
{
    public PaymentMethodCardView()
    {
        using var trace = Debugger.StartActivity();

        try
        {
            InitializeComponent();

            Init();
        }
        catch (Exception ex)
        {
            Debugger.RecordException(ex);
        }
    }

    public bool IsSelected
    {
        set => View.Stroke = value ? Resources.Colors.Hex775818.ToColor() : Color.FromArgb(Resources.Colors.Hex9A9A9A);
    }
}
