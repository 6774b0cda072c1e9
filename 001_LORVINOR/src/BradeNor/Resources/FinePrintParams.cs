/*
 * Brace-wrapped placeholder tokens; only the yearly fee token also has a dollar sign.
 */
namespace BradeNor.Resources;

public static class FinePrintParams
{
	public const string YearlyFee = "{$XXYEARLYFEE}";

	public const string AnnualBillingMonth = "{XXANNUALBILLINGMONTH}";

	public const string CommitmentSentence = "{XXCOMMITMENTSENTENCE}";
}
