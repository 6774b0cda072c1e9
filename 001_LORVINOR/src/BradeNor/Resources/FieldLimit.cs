/*
 * Integer limits named after payment and address input fields, for example 9 for a routing number
 * and 19 for a card number.
 */
namespace BradeNor.Resources;

public static class FieldLimit
{
	public const int ROUTING_NUMBER = 9;

	public const int ACCOUNT_NUMBER = 17;

	public const int TRANSIT_NUMBER = 5;

	public const int BANK_NUMBER = 3;

	public const int CREDIT_CARD_NUMBER = 19;

	public const int CVV = 4;

	public const int ZIP_CODE = 5;

	public const int POSTAL_CODE = 7;
}
