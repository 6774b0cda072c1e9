using LORVINOR.Forms;
using LORVINOR.Utilities;

namespace BradeNor;

public class ZipCodeEntry : DXEntry
{
    public static readonly BindableProperty IsCanadianFormatProperty =
        BindableProperty.Create(nameof(IsCanadianFormat), typeof(bool), typeof(ZipCodeEntry), false,
            propertyChanged: IsCanadianFormatPropertyChanged);

    public bool IsCanadianFormat
    {
        set => SetValue(IsCanadianFormatProperty, value);
    }

    /// <summary>
    /// Each change replaces any earlier mask behavior with a new one, so toggling the flag
    /// does not stack masks. With false the behavior keeps its default mask.
    /// </summary>
    private static void IsCanadianFormatPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        NumberMask10DigitBehavior maskBehavior = new NumberMask10DigitBehavior();
        if ((bool)newValue == true)
        {
            maskBehavior.Mask = Constants.GeneralConstants.CanadianPostalCodeMaskPattern;
        }

        ZipCodeEntry entry = (ZipCodeEntry)bindable;
        for (int i = entry.Behaviors.Count - 1; i >= 0; i--)
        {
            if (entry.Behaviors[i] is NumberMask10DigitBehavior)
            {
                entry.Behaviors.RemoveAt(i);
            }
        }

        entry.Behaviors.Add(maskBehavior);
    }
}
