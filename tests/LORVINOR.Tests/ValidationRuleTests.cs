/*
 * Exercises the validation rules directly. Each rule's Check returns whether the input passes.
 * Where a rule has several messages, Check leaves the one for the failure in ValidationMessage.
 * CombinedRuleset runs a list of rules, and ValidatableObject keeps the failed rules' messages
 * after Validate.
 */
using BradeNor;
using BradeNor.Utils;

namespace LORVINOR.Tests;

public class ValidationRuleTests
{
    [Fact]
    public void EmailRuleTellsAnEmptyAddressFromAWrongOne()
    {
        // A blank input sets the empty message and a malformed one sets the format message, so
        // ValidationMessage reflects the last check. PreventEmailWithPlus refuses a plus in the
        // address, and surrounding spaces are trimmed before checking.
        var rule = new EmailRule<string> { ValidationMessage = "format", NullOrEmptyValidationMessage = "blank", Rule = EmailRules.PreventEmailWithPlus };

        Assert.False(rule.Check(" "));
        Assert.Equal("blank", rule.ValidationMessage);
        Assert.False(rule.Check("jo@gym"));
        Assert.Equal("format", rule.ValidationMessage);
        Assert.False(rule.Check("jo+1@gym.com"));
        Assert.True(rule.Check(" jo@gym.com "));
    }

    [Fact]
    public void EmailFormatRuleTrimsUnlessTold()
    {
        // Trim is on unless set to false, in which case the spaces make the format fail.
        Assert.True(new IsValidEmailFormatRule<string>().Check(" jo@gym.com "));
        Assert.False(new IsValidEmailFormatRule<string> { Trim = false }.Check(" jo@gym.com "));
    }

    [Fact]
    public void PasswordRulesetCountsPassingRulesAndJoinsTheFailedMessages()
    {
        IValidationRule<string>[] rules =
        [
            new ContainsCapitalLetterRule<string> { ValidationMessage = "capital" },
            new ContainsLowerCaseLetterRule<string> { ValidationMessage = "lower" },
            new ContainsNumberRule<string> { ValidationMessage = "number" },
        ];
        // all needs every rule to pass and joins the failed messages with the separator. two
        // passes once any two rules pass, and it keeps its own message.
        var all = new CombinedRuleset<string> { ValidationRules = rules, ShouldCombineValidationMessages = true, Separator = ", " };
        var two = new CombinedRuleset<string> { ValidationRules = rules, MinimumValidRules = 2, ValidationMessage = "weak" };

        // "secret" has lower case only, so capital and number fail and are joined in rule order.
        Assert.False(all.Check("secret"));
        Assert.Equal("capital, number", all.ValidationMessage);
        Assert.True(all.Check("Secret1"));
        // "secret1" passes lower case and number, two of the three rules.
        Assert.True(two.Check("secret1"));
        Assert.False(two.Check("secret"));
        Assert.Equal("weak", two.ValidationMessage);
    }

    [Fact]
    public void CardNumberNeedsItsLuhnDigitAndALength()
    {
        var rule = new CreditCardValidityRule();

        // Luhn check on 4111111111111111: doubling every second digit from the right turns the
        // leading 4 into 8 and each of the seven doubled 1s into 2. That gives 8 + 14, plus the
        // eight undoubled 1s, for a total of 30, a multiple of 10. A last digit of 2 makes the
        // total 31.
        Assert.True(rule.Check("4111 1111 1111 1111"));
        Assert.False(rule.Check("4111 1111 1111 1112"));
        // A short number with hyphens fails, and so does a letter in place of a digit.
        Assert.False(rule.Check("4111-1111"));
        Assert.False(rule.Check("4111 1111 1111 111a"));
    }

    [Fact]
    public void CardTypeTakesDiscoverOnlyInSelfService()
    {
        // 5500 passes with either flag. 6011 passes only with the constructor flag true, and 9011
        // fails even then.
        Assert.True(new CreditCardTypeRule(false).Check("5500 0000 0000 0004"));
        Assert.False(new CreditCardTypeRule(false).Check("6011 0000 0000 0004"));
        Assert.True(new CreditCardTypeRule(true).Check("6011 0000 0000 0004"));
        Assert.False(new CreditCardTypeRule(true).Check("9011 0000 0000 0004"));
    }

    [Fact]
    public void CardExpiryPassesUntilItsMonthEnds()
    {
        var rule = new CardExpirationDateRule();
        var today = DateTime.Today;

        // The current month in MM/yy passes. Last month fails even when written MM/yyyy, and month
        // 13 fails.
        Assert.True(rule.Check(today.ToString("MM/yy")));
        Assert.False(rule.Check(today.AddMonths(-1).ToString("MM/yyyy")));
        Assert.False(rule.Check("13/" + today.AddYears(1).ToString("yy")));
    }

    [Fact]
    public void RoutingNumberNeedsNineDigitsWithItsChecksum()
    {
        var rule = new RoutingNumberValidityRule();

        // With the routing weights 3, 7, 1 repeated, 011000015 gives 0 + 14 + 6 = 20, a multiple
        // of 10. Ending in 6 gives 21 instead, and eight digits fail.
        Assert.True(rule.Check("011000015"));
        Assert.False(rule.Check("011000016"));
        Assert.False(rule.Check("01100001"));
    }

    [Fact]
    public void PhoneNumberFollowsItsFormatAndFirstDigit()
    {
        // Under the (###) ###-#### format, an area code starting with 1 fails.
        // CanStartWithZeroOrOne lets 155 through, and nine digits fail.
        Assert.True(new PhoneNumberRule<string> { PhoneFormat = "(###) ###-####" }.Check("(555) 123-4567"));
        Assert.False(new PhoneNumberRule<string> { PhoneFormat = "(###) ###-####" }.Check("(155) 123-4567"));
        Assert.True(new PhoneNumberRule<string> { CanStartWithZeroOrOne = true }.Check("155 123 4567"));
        Assert.False(new PhoneNumberRule<string>().Check("555 123 456"));
    }

    [Fact]
    public void MinorAgeRuleTakesMembersFromTheirEighteenthBirthday()
    {
        // A birthday exactly eighteen years ago today passes, and one a day later fails.
        // "31/12/2000" fails because 31 is no month in MM/dd/yyyy.
        var rule = new IsMinorAgeRule<string> { Format = "MM/dd/yyyy" };
        var eighteen = DateTime.Today.AddYears(-18);

        Assert.True(rule.Check(eighteen.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
        Assert.False(rule.Check(eighteen.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
        Assert.False(rule.Check("31/12/2000"));
    }

    [Fact]
    public void MaxValueRuleLetsEmptyAndUnreadInputThroughOnlyWhenAllowed()
    {
        // Empty input fails unless IsEmptyAllowed is set. Unparsable text passes only with
        // ShouldIgnoreParseIssue, and 10.5 exceeds the maximum of 10.
        Assert.False(new IsMaxValueValid { MaxValue = 10 }.Check(""));
        Assert.True(new IsMaxValueValid { MaxValue = 10, IsEmptyAllowed = true }.Check(""));
        Assert.True(new IsMaxValueValid { MaxValue = 10, ShouldIgnoreParseIssue = true }.Check("ten"));
        Assert.False(new IsMaxValueValid { MaxValue = 10 }.Check("10.5"));
    }

    [Fact]
    public void ValidatableObjectKeepsTheMessagesOfTheFailedRules()
    {
        // A single space fails the required rule but fits the three-character length, so only
        // "required" is kept. Once the value becomes Jo, both rules pass and the list is emptied.
        var name = new ValidatableObject<string>(" ")
        {
            Validations =
            [
                new IsNotNullOrEmptyRule<string> { ValidationMessage = "required" },
                new MaxInputLengthRule { MaximumInputLength = 3, ValidationMessage = "too long" },
            ]
        };

        Assert.False(name.Validate());
        Assert.Equal(["required"], name.ValidationErrors);
        name.Value = "Jo";
        Assert.True(name.Validate());
        Assert.Empty(name.ValidationErrors);
    }
}
