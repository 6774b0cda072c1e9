/*
 * Declares the static class FormattedTextExtension, which holds no members.
 */
using LORVINOR.Core;
using LORVINOR.Models;

namespace LORVINOR.Forms.ExtensionMethods
{
    public static class FormattedTextExtension
    {
    }
}
