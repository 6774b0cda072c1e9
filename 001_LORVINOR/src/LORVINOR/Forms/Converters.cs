#nullable enable
using Microsoft.Maui.Controls;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Models;
using LORVINOR.Core.Services;
using LORVINOR.Forms.Resources;
using LORVINOR.Models;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.Helpers;
using LORVINOR.Models.VirtualServers;
using Realms;

namespace LORVINOR.Forms
{
    public class BCMemberGuestsListVisibilityConverter : IValueConverter
    {
    }

    public class CreditCardIconConverter : IValueConverter
    {
    }

    public class DoubleToRectConverter : IValueConverter
    {
    }

    public class ImageSourceToBoolConverter : IValueConverter
    {
    }

    public class InboxMessageAgeConverter : IValueConverter
    {
    }

    public class InvoiceDateConverter : IValueConverter
    {
    }

    public class IsStringNotEmptyConverter : IValueConverter
    {
    }

    public class IsNotNullOrEmptyToBoolConverter : IValueConverter
    {
    }

    public class NumericValueOperatorConverter : IValueConverter
    {
        /// <summary>
        /// Unknown marks a parameter string that names none of the supported comparisons or
        /// arithmetic operations.
        /// </summary>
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
        /// Starts from Unknown with the operand set to double.MinValue. These are the values that
        /// remain when the string cannot be parsed.
        /// </summary>
        private void SplitOperatorAndOperand(string s, out Operator operatorParam, out double operandParam)
        {
            operatorParam = Operator.Unknown;
            operandParam = double.MinValue;
        }
    }

    public class PriceConverter : IValueConverter
    {
    }

    public class SelectedItemEventArgsToSelectedItemConverter : IValueConverter
    {
    }

    public class SizeFactorConverter : IValueConverter
    {
    }
}
