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
    /// Each change adds a new mask behavior without removing earlier ones, so toggling the flag
    /// stacks masks. With false the behavior keeps its default mask.
    /// </summary>
    private static void IsCanadianFormatPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        NumberMask10DigitBehavior maskBehavior = new NumberMask10DigitBehavior();
        if ((bool)newValue == true)
        {
            maskBehavior.Mask = Constants.GeneralConstants.CanadianPostalCodeMaskPattern;
        }

        ((ZipCodeEntry)bindable).Behaviors.Add(maskBehavior);
    }
}
