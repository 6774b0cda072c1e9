/*
 * Entry whose PhoneFormatPropertyChanged callback sets MaxLength to the format string's length.
 * For example, a 14-character format caps input at 14 characters. A blank format sets MaxLength to
 * 0, which OnTextChanged treats as no limit.
 */
namespace LORVINOR.Forms;

public class DXPhoneEntry : DXEntry
{
    static void PhoneFormatPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not DXPhoneEntry entry)
            return;

        var newValueString = (string)newValue;

        if (!string.IsNullOrWhiteSpace(newValueString))
            entry.MaxLength = newValueString.Length;
        else
            entry.MaxLength = default;
    }

    public string PhoneFormat { set; private get; } = default!;
}
