using BradeNor.Extensions;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class JourneyCelebrationCardViewModel
    {
        /// <summary>
        /// The app's text for a resource id, filled with the arguments; text that is no resource id
        /// stays as it is.
        /// </summary>
        public string GetLocalizedString(string resourceId, params object[] args)
        {
            var text = resourceId.GetLocalizedString();
            return args.Length == 0 || text is null ? text : string.Format(text, args);
        }
    }
}
