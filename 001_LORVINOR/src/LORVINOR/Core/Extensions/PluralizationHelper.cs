namespace LORVINOR.Core.Extensions
{
    /// <summary>
    /// A phrase about a count, in its singular or plural form: a template "{0} spot left|{0} spots left"
    /// gives "1 spot left" and "3 spots left"; a template without "|" serves both.
    /// </summary>
    public class PluralizationHelper
    {
        readonly string _phrase;

        PluralizationHelper(string phrase) => _phrase = phrase;

        public static PluralizationHelper GetPluralizedPhrase(string template, int count)
        {
            var forms = (template ?? string.Empty).Split('|');
            var form = count == 1 || forms.Length == 1 ? forms[0] : forms[1];
            return new PluralizationHelper(string.Format(form, count));
        }

        public override string ToString() => _phrase;
    }
}
