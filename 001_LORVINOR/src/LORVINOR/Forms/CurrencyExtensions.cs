using LORVINOR.Core;

namespace LORVINOR.Forms;

public static class CurrencyExtensions
{
    /// <summary>
    /// The amount as money ("$49.99").
    /// </summary>
    public static string ToCurrency(this decimal amount) => ((decimal?)amount).ToUsdString();
}
