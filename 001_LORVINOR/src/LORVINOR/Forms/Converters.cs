/*
 * One-way value converters for MAUI bindings, each turning a bound value into something a view
 * shows: visibility flags, icon file names, rectangles, short age or date text, price text,
 * numbers scaled or compared against a parameter, and the item carried by a selection event. Each
 * class is stateless and independent of the others. Convert reads the value and, where used, the
 * parameter. Every ConvertBack throws NotSupportedException, so these converters only suit
 * bindings that never write back to the source.
 */
#nullable enable
using System.Collections;
using System.Globalization;
using Microsoft.Maui.Controls;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Models;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using LORVINOR.Core.Interfaces;
using Realms;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Any element counts, so a list holding only nulls still shows. A value that is not an
    /// enumerable, including null, hides the list.
    /// </summary>
    public class BCMemberGuestsListVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// A Black Card member's guests list shows once it has a guest.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            value is IEnumerable guests && guests.Cast<object>().Any();

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>
    /// A type of "Visa" gives "card_visa.png". Null, or a value whose ToString is empty, gives
    /// "card_generic.png"; the type text is used as it is apart from lowering its case.
    /// </summary>
    public class CreditCardIconConverter : IValueConverter
    {
        /// <summary>
        /// The icon of the card's type (visa, mastercard, amex...), the generic card's without one.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            value?.ToString() is { Length: > 0 } type ? $"card_{type.ToLowerInvariant()}.png" : "card_generic.png";

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    public class DoubleToRectConverter : IValueConverter
    {
        /// <summary>
        /// A square of the size at the top left corner.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // A null value counts as 0 and gives an empty rectangle. Text is parsed with the
            // binding's culture, so "2,5" reads as 2.5 under a culture that uses a comma as
            // decimal separator.
            var size = System.Convert.ToDouble(value ?? 0, culture);
            return new Rect(0, 0, size, size);
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    public class ImageSourceToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Null and any value that is not an ImageSource give false, as does a source whose IsEmpty
        /// is true.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            value is ImageSource source && !source.IsEmpty;

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    public class InboxMessageAgeConverter : IValueConverter
    {
        /// <summary>
        /// How long ago a message came: minutes, hours or days, then its date.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Values other than DateTime, including null, show nothing.
            if (value is not DateTime sent)
                return null;
            // Age is measured against local time. A sent time in the future gives a negative age,
            // which falls under one minute and shows "now".
            var age = DateTime.Now - sent;
            // Each unit is truncated: 59 seconds gives "now", 90 minutes gives "1h" and 47 hours
            // gives "1d". From 7 days on, the binding culture's short date pattern is shown
            // instead.
            return age.TotalMinutes < 1 ? "now"
                : age.TotalHours < 1 ? $"{(int)age.TotalMinutes}m"
                : age.TotalDays < 1 ? $"{(int)age.TotalHours}h"
                : age.TotalDays < 7 ? $"{(int)age.TotalDays}d"
                : sent.ToString("d", culture);
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    public class InvoiceDateConverter : IValueConverter
    {
        /// <summary>
        /// Gives the abbreviated month, the day without padding and a four-digit year, with the
        /// month name taken from the binding culture. Values that are not DateTime give null.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            value is DateTime date ? date.ToString("MMM d, yyyy", culture) : null;

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    public class IsStringNotEmptyConverter : IValueConverter
    {
        /// <summary>
        /// Only a non-empty string gives true. Null and every non-string value, even a number, give
        /// false.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            !string.IsNullOrEmpty(value as string);

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>
    /// The string case must stay before the IEnumerable case, because a string is itself an
    /// enumerable of characters. Any other object, such as 0 or false, counts as a value and gives
    /// true.
    /// </summary>
    public class IsNotNullOrEmptyToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Whether there is a value: not null, not an empty text and not an empty list.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
        {
            null => false,
            string text => text.Length > 0,
            IEnumerable items => items.Cast<object>().Any(),
            _ => true,
        };

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    public class NumericValueOperatorConverter : IValueConverter
    {
        /// <summary>
        /// The value compared with, or computed with, the operand of the parameter ("&gt;5", "*2"); the
        /// value as it is for a parameter of no known operator.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // A missing parameter becomes empty text, which matches no symbol and leaves the
            // operator Unknown, so the value passes through unchanged.
            SplitOperatorAndOperand(parameter?.ToString() ?? string.Empty, out var op, out var operand);
            // Null counts as 0, and the value is parsed with the binding culture. The operand is
            // always parsed with the invariant culture, so parameters use a dot as decimal
            // separator.
            var number = System.Convert.ToDouble(value ?? 0, culture);
            // Comparisons give a bool and arithmetic gives a double: value 7 with ">5" gives true,
            // and value 3 with "*2" gives 6. Value 1 with "/0" gives positive infinity rather than
            // throwing.
            return op switch
            {
                Operator.LessThan => number < operand,
                Operator.LessThanOrEqualTo => number <= operand,
                Operator.GreaterThan => number > operand,
                Operator.GreaterThanOrEqualTo => number >= operand,
                Operator.Equals => number == operand,
                Operator.Add => number + operand,
                Operator.Subtract => number - operand,
                Operator.Multiply => number * operand,
                Operator.Divide => number / operand,
                _ => value,
            };
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
        private enum Operator
        {
            LessThan,
            LessThanOrEqualTo,
            GreaterThan,
            GreaterThanOrEqualTo,
            Equals,
            Add,
            Subtract,
            Multiply,
            Divide,
            Unknown
        }

        /// <summary>
        /// Tries each symbol in turn and keeps the first one whose remaining text parses as a
        /// number. The two-character comparisons are listed before their one-character forms.
        /// "&lt;-3" reads as less than -3, while "-3" alone reads as subtract 3. With no match, the
        /// outputs stay Unknown and double.MinValue.
        /// </summary>
        private void SplitOperatorAndOperand(string s, out Operator operatorParam, out double operandParam)
        {
            operatorParam = Operator.Unknown;
            operandParam = double.MinValue;
            var symbols = new[] { ("<=", Operator.LessThanOrEqualTo), (">=", Operator.GreaterThanOrEqualTo), ("<", Operator.LessThan),
                (">", Operator.GreaterThan), ("==", Operator.Equals), ("+", Operator.Add), ("-", Operator.Subtract), ("*", Operator.Multiply), ("/", Operator.Divide) };
            foreach (var (symbol, op) in symbols)
            {
                // NumberStyles.Float accepts surrounding spaces, a sign and an exponent, so "> 5"
                // and "*1e3" parse. Thousands separators do not.
                if (s.StartsWith(symbol) && double.TryParse(s[symbol.Length..], NumberStyles.Float, CultureInfo.InvariantCulture, out var operand))
                {
                    operatorParam = op;
                    operandParam = operand;
                    return;
                }
            }
        }
    }

    public class PriceConverter : IValueConverter
    {
        /// <summary>
        /// The number is read with the binding culture but always written as en-US currency, so
        /// 12.5 shows as "$12.50" on any device. Null shows nothing.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            value is null ? null : System.Convert.ToDecimal(value, culture).ToString("C", CultureInfo.GetCultureInfo("en-US"));

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>
    /// A CollectionView selection event yields its first selected item, or null when the selection
    /// is empty, and a ListView event yields its SelectedItem. Anything else passes through
    /// unchanged, so the converter also works on a binding that already carries the item.
    /// </summary>
    public class SelectedItemEventArgsToSelectedItemConverter : IValueConverter
    {
        /// <summary>
        /// The item a selection event selected.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
        {
            SelectedItemChangedEventArgs args => args.SelectedItem,
            SelectionChangedEventArgs args => args.CurrentSelection.FirstOrDefault(),
            _ => value,
        };

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>
    /// A missing value counts as 0 and a missing parameter as a factor of 1. The factor is parsed
    /// with the invariant culture, so value 40 with parameter "0.5" gives 20.
    /// </summary>
    public class SizeFactorConverter : IValueConverter
    {
        /// <summary>
        /// The size times the factor the parameter gives.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            System.Convert.ToDouble(value ?? 0, culture) * System.Convert.ToDouble(parameter ?? 1, CultureInfo.InvariantCulture);

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
