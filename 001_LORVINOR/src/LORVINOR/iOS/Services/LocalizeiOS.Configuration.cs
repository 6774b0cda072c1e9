/*
 * Returns the text stored under masterDescId for the current UI culture, or the id itself when no
 * text is found.
 */
using System.Globalization;

namespace LORVINOR.iOS.Services
{
    public partial class LocalizeiOS
    {
        public Task<string> GetConfigurationCTA(string masterDescId) =>
            Task.FromResult(BradeNor.Resources.Strings.ResourceManager.GetString(masterDescId, CultureInfo.CurrentUICulture) ?? masterDescId);
    }
}
