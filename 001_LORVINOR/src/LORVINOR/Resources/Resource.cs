/*
 * Gives the referral and inbox pages their texts as static properties. Each property reads its
 * text from the BradeNor Strings resource manager on every access, under a key equal to the
 * property's own name through nameof, so renaming a property changes the key it looks up. No value
 * is cached and no culture is passed, so each read gets whatever that resource manager returns at
 * that moment.
 */
using BradeNor.Resources;

namespace LORVINOR.Resources
{
    /// <summary>
    /// The texts of the referral and inbox pages, in the member's language.
    /// </summary>
    public static class Resource
    {
        public static string Friend => Strings.ResourceManager.GetString(nameof(Friend));

        public static string Stay => Strings.ResourceManager.GetString(nameof(Stay));

        public static string Hold => Strings.ResourceManager.GetString(nameof(Hold));

        public static string Exit => Strings.ResourceManager.GetString(nameof(Exit));

        public static string FreeMonth => Strings.ResourceManager.GetString(nameof(FreeMonth));

        public static string NA => Strings.ResourceManager.GetString(nameof(NA));

        public static string InboxEmptyText => Strings.ResourceManager.GetString(nameof(InboxEmptyText));

        public static string ForEveryFriendYouReferItWillBeExtended => Strings.ResourceManager.GetString(nameof(ForEveryFriendYouReferItWillBeExtended));

        public static string ThePostalCodeYouEnteredIsNotValidInFinance => Strings.ResourceManager.GetString(nameof(ThePostalCodeYouEnteredIsNotValidInFinance));
    }
}
